/*
 * Manages two grids on a function-area-settings dialog, reached only through
 * IFASCommunicationGridTab: a serial port grid and, on CAN brick types, a one-row CAN grid.
 * SetCommunicationGridTab builds the rows, per-row drop-down lists and editing hooks. The display
 * methods then render each port from the dialog's per-port arrays of mode, format, select-input
 * byte, device number and slot. Grid events share the dialog's RepeatFlag so that one drop-down
 * selection raises OnGridComboSelectedIndexChangedEvent once, while configure clicks and Enter
 * raise OnGridConfigureButtonClickEvent. On four-wire RS485 controllers, an odd row from 3 upward
 * can claim the next row as its partner, and CellEndEdit and CellPainting keep the two rows
 * consistent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WLRNV4CommonDialog;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.PLCs;
using WindLDR.CommonInterfaces;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Raised from ComboBox_SelectedIndexChanged, so the sender is the combo editing control of the
    /// mode column, not the grid. It is raised at most once per armed RepeatFlag.
    /// </summary>
    public delegate void OnGridComboSelectedIndexChangedDelegate(object sender, EventArgs e);
    /// <summary>
    /// Raised from both click and key handlers. The args are DataGridViewCellEventArgs on a click
    /// and KeyEventArgs on Enter, so a handler must not cast e to one type. The sender is whatever
    /// grid sender the originating grid event passed.
    /// </summary>
    public delegate void OnGridConfigureButtonClickDelegate(object sender, EventArgs e);
    /// <summary>
    /// Owns no controls itself. Every cell, array and flag it touches belongs to fasDialog, so the
    /// dialog must have both grids, the per-port arrays and ObjFAS ready before
    /// SetCommunicationGridTab or any display method is called.
    /// </summary>
    public class FASCommunicationGridTabCode
    {
        /// <summary>
        /// Assigned once in the constructor and used by every member. All grid and array access
        /// goes through it.
        /// </summary>
        private IFASCommunicationGridTab fasDialog;

        private WindLDR.TagManager.TagValidator tagValidator = WindLDR.TagManager.TagValidator.Instance;
        /// <summary>
        /// Kept as a field for some lookups, while other lines call XMLResourceManager.Default
        /// directly. Both must yield the same text, because some cell values written through one
        /// are later compared with strings built through the other.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Three entries, indexed from 0. DisplayPortSetting2 reads entry portNo - 1, so ports 1
        /// and 2 use entries 0 and 1. GetBluetoothSettingsFromFAS and SetBluetoothSettingsToFAS
        /// copy all three by the same index.
        /// </summary>
        protected FAS_FC6A.BluetoothSettings[] tmpBluetoothSettings = new FAS_FC6A.BluetoothSettings[3];

        /// <summary>
        /// Non-null only between EditingControlShowing for the mode column and the following
        /// CellEndEdit. CellEndEdit uses it to tell that the edit that just ended was a mode edit,
        /// then sets it back to null.
        /// </summary>
        DataGridViewComboBoxEditingControl cmbCommMode = null;
        /// <summary>
        /// The localised two-wire label serves both as a combo item and as the value written to
        /// interface cells. Interface comparisons therefore only work if every writer uses this
        /// same field.
        /// </summary>
        private string RS485Interface;
        /// <summary>
        /// Recorded like cmbCommMode, but for the interface column. A non-null value makes
        /// CellEndEdit run the four-wire pairing or release logic.
        /// </summary>
        DataGridViewComboBoxEditingControl cmbInterface = null;
        /// <summary>
        /// The localised four-wire label. CellEndEdit compares the edited row's interface cell with
        /// it to decide whether the row now owns its partner.
        /// </summary>
        private string RS485Interface4Wire;
        /// <summary>
        /// Index 0 is the localised unused label and index 1 is J1939. SetCanModeGridColumns adds
        /// both as items, and DisplayCanSetting picks one by IsJ1939Set.
        /// </summary>
        private string[] canModes = new string[2];

        /// <summary>
        /// Column indices of the serial port grid. The same columns are also reached by name
        /// (Col_Mode, Col_Slot and others) and by literal index elsewhere, so a change to the
        /// column order must be checked against all three forms.
        /// </summary>
        private const int COL_PORT = 0;
        private const int COL_MODE = 1;
        private const int COL_EDIT = 2;
        private const int COL_PARAM = 3;
        private const int COL_INPUT = 4;
        private const int COL_DEVICE_NO = 5;
        private const int COL_INTERFACE = 6;
        private const int COL_SLOT = 7;

        /// <summary>
        /// Column indices for the CAN grid, where index 3 is the address. Its value equals
        /// COL_PARAM, and all other CAN columns are reached as offsets from it, from -3 for the
        /// port to +2 for the baud rate.
        /// </summary>
        private const int COL_ADDRESS = 3;
        private const int COL_DEVICE_NAME = 4;
        private const int COL_COMM_SPEED = 5;

        /// <summary>
        /// Invoked directly without a null check, so the owning dialog must subscribe before the
        /// user can select anything in a mode combo.
        /// </summary>
        public event OnGridComboSelectedIndexChangedDelegate OnGridComboSelectedIndexChangedEvent;
        /// <summary>
        /// Also invoked directly. Click and key handlers wrap it in try blocks, so an exception
        /// here or in a subscriber ends up in a message box.
        /// </summary>
        public event OnGridConfigureButtonClickDelegate OnGridConfigureButtonClickEvent;

        /// <summary>
        /// Reads resource strings once and keeps them. Cell values written later from these fields
        /// are compared against the same fields, so the comparisons stay consistent for the life of
        /// this object.
        /// </summary>
        public FASCommunicationGridTabCode(IFASCommunicationGridTab objDialog)
        {
            this.fasDialog = objDialog;

            this.canModes[0] = this.xmlResourceManager.GetMLString("IDS_UNUSED_1");
            // The J1939 label is a fixed literal and is not looked up as a resource, so it reads
            // the same in every language.
            this.canModes[1] = "J1939";

            // The two-wire and four-wire labels are fetched here, before any grid method runs,
            // because SetCommModeGridColumns and the display methods use them as combo items and
            // cell values.
            this.RS485Interface = xmlResourceManager.GetMLString("RS485_TWO_WIRE_0");
            this.RS485Interface4Wire = xmlResourceManager.GetMLString("RS485_FOUR_WIRE_0");
        }

        /// <summary>
        /// Returns the same array instance, not a copy, so changes made through the getter are
        /// visible to DisplayPortSetting2 and SetBluetoothSettingsToFAS. The setter replaces the
        /// whole array, and later reads use the new one.
        /// </summary>
        public FAS_FC6A.BluetoothSettings[] TemporaryBluetoothSettings
        {
            get
            {
                return tmpBluetoothSettings;
            }
            set
            {
                tmpBluetoothSettings = value;
            }
        }

        #region PortCommunicationModeGridEvent

        /// <summary>
        /// Attaches the drop-down hook to the mode combo, and remembers the active mode or
        /// interface editor so CellEndEdit can process it.
        /// </summary>
        private void dgvPortCommunicationMode_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The column is taken from the grid's CurrentCell rather than from e. The cast assumes
            // the mode column's editor is a ComboBox. A new DropDown handler is added on every
            // showing, and nothing in this handler removes earlier ones.
            if (this.fasDialog.DgvPortCommunicationMode.CurrentCell.ColumnIndex == COL_MODE)
            {
                ((ComboBox)e.Control).DropDown += new System.EventHandler(BaseCommunicationGridDialog_DropDown);
            }

            // This check is independent of the one above. It records whichever combo editor is
            // showing so that CellEndEdit knows which column was edited. Non-combo editors are
            // ignored.
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;

                // Columns are matched by name here, while the check above uses an index. Only one
                // of the two fields is set per showing, so CellEndEdit processes the mode branch
                // or the interface branch, not both, for one edit.
                if (dgv.CurrentCell.OwningColumn.Name == "Col_Mode")
                {
                    cmbCommMode = (DataGridViewComboBoxEditingControl)e.Control;
                }
                else if (dgv.CurrentCell.OwningColumn.Name == "Col_Interface")
                {
                    cmbInterface = (DataGridViewComboBoxEditingControl)e.Control;
                }
            }
        }

        /// <summary>
        /// Each drop-down subscribes again. RepeatFlag false lets exactly one following index
        /// change through.
        /// </summary>
        private void BaseCommunicationGridDialog_DropDown(object sender, EventArgs e)
        {
            // A click on the mode cell sets RepeatFlag to true first. Clearing it here, as the
            // list opens, is what lets the next SelectedIndexChanged reach the event. Both that
            // handler and a DropDownClosed handler are attached again on each drop-down.
            this.fasDialog.RepeatFlag = false;

            ((ComboBox)sender).SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);

            ((ComboBox)sender).DropDownClosed += new EventHandler(BaseCommunicationGridDialog_DropDownClosed);
        }

        /// <summary>
        /// Each drop-down adds another copy of this handler. Because it only clears the flag,
        /// running it several times has the same effect as running it once.
        /// </summary>
        private void BaseCommunicationGridDialog_DropDownClosed(object sender, EventArgs e)
        {
            // Clearing the flag on close lets a later index change still reach
            // ComboBox_SelectedIndexChanged, as long as a subscription from a drop-down remains on
            // the combo.
            this.fasDialog.RepeatFlag = false;
        }

        /// <summary>
        /// Raises the selection event once, removes one subscription and sets RepeatFlag, so
        /// repeated index changes while the list is open are ignored.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the flag is already true, the change is dropped and the subscription stays
            // attached. A later drop-down or close must clear the flag before another change can
            // pass.
            if (!this.fasDialog.RepeatFlag)
            {
                ((ComboBox)sender).SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);

                // Only one subscription is removed, as a new delegate for the same method and
                // instance compares equal. If several drop-downs added copies, the rest stay
                // attached and are blocked only by the flag set next.
                OnGridComboSelectedIndexChangedEvent.Invoke(sender, e);

                // Set after Invoke returns. From then on, every further index change on this combo
                // is ignored until a drop-down or close clears the flag again.
                this.fasDialog.RepeatFlag = true;
            }
        }

        /// <summary>
        /// Arms RepeatFlag for content clicks in the mode column, so an index change caused by the
        /// click itself, before the list is opened, does not raise the selection event.
        /// </summary>
        public void dgvPortCommunicationMode_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The column is taken from CurrentCell, as in the other handlers. Any exception,
                // for example from a null CurrentCell, is shown in a message box.
                if (this.fasDialog.DgvPortCommunicationMode.CurrentCell.ColumnIndex == COL_MODE)
                {
                    this.fasDialog.RepeatFlag = true;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Handles both roles of a click. In the mode column it arms RepeatFlag, and in the button
        /// column it decides per controller type whether a click opens configuration.
        /// </summary>
        public void dgvPortCommunicationMode_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.fasDialog.DgvPortCommunicationMode.CurrentCell.ColumnIndex == COL_MODE)
                {
                    this.fasDialog.RepeatFlag = true;
                }
                else if (this.fasDialog.DgvPortCommunicationMode.CurrentCell.ColumnIndex == COL_EDIT)
                {
                    // The configure button does nothing on row 0 of WM24 or FT1A, which is the USB
                    // row.
                    if (GlobalFunctions.PLCType != EnumPLCTypes.WM24 && !GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || this.fasDialog.DgvPortCommunicationMode.CurrentCell.RowIndex != 0)
                    {
                        // FC6A rows are checked twice: by the button text, which
                        // UpdateRowTextAndStyleForUsedUnusedPort and DisableDataGridViewRow empty,
                        // and by the per-type locked rows below. Both must agree with what
                        // SetCommModeGridColumns set up.
                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))// FC6A.
                        {
                            object value = this.fasDialog.DgvPortCommunicationMode[e.ColumnIndex, e.RowIndex].Value;
                            // An empty button cell means the port is disabled, so no configuration
                            // opens.
                            if (value == null || value.Equals(string.Empty))
                            {
                                return;
                            }

                            // These row lists must stay in step with the switch in
                            // SetCommModeGridColumns. A row locked there but missing here would
                            // still open configuration when clicked.
                            switch (GlobalFunctions.PLCType)
                            {
                                // S bricks lock row 2 only, so clicks on rows 0, 1 and 3 and
                                // upward reach the event.
                                case EnumPLCTypes.FC6A_T16_BRICK_S:
                                case EnumPLCTypes.FC6A_DR20K16R4_BRICK_S:
                                case EnumPLCTypes.FC6A_T16_BRICK_S_N:
                                case EnumPLCTypes.FC6A_DR20K16R4_BRICK_S_N:
                                    if (this.fasDialog.DgvPortCommunicationMode.CurrentCell.RowIndex == 2)
                                    {
                                        return;
                                    }

                                    break;

                                case EnumPLCTypes.FC6A_CD2E_BRICK_C:
                                case EnumPLCTypes.FC6A_CD3E_BRICK_C:
                                case EnumPLCTypes.FC6A_CD2E_BRICK_C_N:
                                case EnumPLCTypes.FC6A_CD3E_BRICK_C_N:
                                    if (this.fasDialog.DgvPortCommunicationMode.CurrentCell.RowIndex == 0 || this.fasDialog.DgvPortCommunicationMode.CurrentCell.RowIndex == 2)
                                    {
                                        return;
                                    }

                                    break;

                                case EnumPLCTypes.FC6A_N40_BRICK_C:
                                case EnumPLCTypes.FC6A_N40_BRICK_C_N:
                                    if (this.fasDialog.DgvPortCommunicationMode.CurrentCell.RowIndex == 0)
                                    {
                                        return;
                                    }

                                    break;

                                // This type has no locked row, so every row with non-empty button
                                // text opens configuration.
                                case EnumPLCTypes.FC6A_D32K3_N40E8_D16R4_BRICK_C:
                                    break;

                                // FC6A types not listed never open configuration from a click.
                                default:
                                    return;
                            }

                            // Reached only for FC6A rows that have button text and are not locked
                            // for their type.
                            OnGridConfigureButtonClickEvent.Invoke(sender, e);
                        }
                        else
                        {
                            // Non-FC6A types skip the empty-text check. USB row 0 on WM24 and FT1A
                            // is excluded only by the outer condition, so any other row raises the
                            // event.
                            OnGridConfigureButtonClickEvent.Invoke(sender, e);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // Exceptions from the lookups or from a subscriber of the configure event are
                // shown as a message box instead of propagating to the grid.
                MessageBox.Show(x.Message);
            }
        }

        public void dgvPortCommunicationMode_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Enter is handled in the port grid by column: nothing in the mode column, configuration
        /// in the button column, and the dialog's OK action in every other column.
        /// </summary>
        public void dgvPortCommunicationMode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Row and column are captured before the event is raised, so the cell reselected
                // afterwards is the one that had focus when Enter was pressed, even if a
                // subscriber moves the selection.
                int row = this.fasDialog.DgvPortCommunicationMode.CurrentCell.RowIndex;
                int col = this.fasDialog.DgvPortCommunicationMode.CurrentCell.ColumnIndex;

                if (e.KeyValue == 13)//Enter
                {
                    switch (this.fasDialog.DgvPortCommunicationMode.CurrentCell.ColumnIndex)
                    {
                        // Enter in the mode column is left to the grid and its combo, so it
                        // neither opens configuration nor closes the dialog.
                        case COL_MODE:
                            break;

                        // The edit cell is reselected after configuring so focus stays on the
                        // button.
                        case COL_EDIT:
                            // Unlike CellClick, the Enter path does no row or button-text check,
                            // so Enter on a locked or unused row still raises the configure event.
                            this.OnGridConfigureButtonClickEvent.Invoke(sender, e);
                            this.fasDialog.DgvPortCommunicationMode[col, row].Selected = true;
                            break;

                        default:
                            // The KeyEventArgs are passed as the EventArgs of the OK handler, so
                            // that handler must not rely on a specific args type.
                            this.fasDialog.btnDialogOK_Click(sender, e);
                            break;
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Maps bits 5 and 6 of the port's select-input byte to an interface name: 0x20 is RS485
        /// two-wire, 0x40 Bluetooth, 0x60 RS485 four-wire and 0x00 RS232C. Other bits are ignored,
        /// so 0xE0 &amp; 0x60 = 0x60 still gives four-wire.
        /// </summary>
        private string GetInterface(int port)
        {
            // The same masked value is read three times. Bit 7, the input-port flag that
            // CellEndEdit clears, does not affect the result, so 0xA0 and 0x20 both give two-wire.
            if ((fasDialog.ArrCommSelectInput[port] & 0x60) == 0x20)
            {
                return RS485Interface;
            }
            if ((fasDialog.ArrCommSelectInput[port] & 0x60) == 0x40)
            {
                return "Bluetooth";
            }
            if ((fasDialog.ArrCommSelectInput[port] & 0x60) == 0x60)
            {
                return RS485Interface4Wire;
            }
            // Reached only when both interface bits are clear. For example, 0x80 & 0x60 = 0x00
            // gives RS232C.
            return "RS232C";
        }

        /// <summary>
        /// UpdateRowTextAndStyleForUsedUnusedPort
        /// </summary>
        private void UpdateRowTextAndStyleForUsedUnusedPort(int rowIndex, bool isUsed)
        {
            // The used branch restores an editable interface combo and takes its value from
            // GetInterface. ArrCommSelectInput for the row must therefore already hold the
            // intended interface bits before this call.
            if (isUsed)
            {
                // A white background and Standard flat style make the button cell look clickable
                // again. Its text becomes the configure label that CellClick checks for.
                this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"].Style.BackColor = Color.White;
                ((DataGridViewButtonCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"]).FlatStyle = FlatStyle.Standard;
                ((DataGridViewButtonCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"]).Value = XMLResourceManager.Default.GetMLString("CONFIGURE_0", "Configure");

                ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"]).ReadOnly = false;
                // The row index is used directly as the port index into ArrCommSelectInput, so
                // rows and ports must map one to one.
                this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"].Value = GetInterface(rowIndex);
                this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"].Style.BackColor = Color.White;
                ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            }
            else
            {
                // An empty button text is what CellClick treats as a disabled port, so this line
                // alone stops the configure event on FC6A rows.
                this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"].Style.BackColor = Color.Silver;
                ((DataGridViewButtonCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"]).FlatStyle = FlatStyle.Flat;
                ((DataGridViewButtonCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Edit"]).Value = string.Empty;

                // An unused row loses parameters, device number, interface and slot, and its
                // interface cell is locked.
                string[] columnsTobeCleared = new string[] { "Col_Param", "Col_Device_No", "Col_Interface", "Col_Slot" };
                // Values are overwritten with empty strings, not null.
                // DisplayPortSettingForCommunicationModule only refreshes the mode when the mode
                // cell is non-null, and this loop leaves the mode cell untouched.
                foreach (var columnName in columnsTobeCleared)
                {
                    this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells[columnName].Value = string.Empty;
                }

                // DisplayStyle Nothing hides the drop-down arrow, so the locked interface combo
                // reads as plain grey text.
                this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"].Style.BackColor = Color.Silver;
                ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"]).ReadOnly = true;
                ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowIndex].Cells["Col_Interface"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            }
        }

        /// <summary>
        /// Runs after every cell edit in the port grid. The two recorded editors decide what
        /// happens; an edit of any other column finds both fields null and does nothing.
        /// </summary>
        public void dgvPortCommunicationMode_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Mode edit: on four-wire controllers, a mode change on an odd row from 3 upward may
            // free a partner that an earlier four-wire choice locked.
            if (cmbCommMode != null)
            {
                // On controllers without four-wire support, only the handler cleanup below runs.
                if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
                {
                    // CurrentRow is taken as the edited row. The row index in e is not used.
                    int row = this.fasDialog.DgvPortCommunicationMode.CurrentRow.Index;

                    // If user selected RS485(2-wire(ReadWrite)), then four-wire reveived port should be disable.
                    if (row >= 3 && row % 2 == 1)
                    {
                        // The partner row is assumed to exist. This holds for the 9-row FC6A
                        // grids, whose last odd row is 7.
                        int nextRow = this.fasDialog.DgvPortCommunicationMode.CurrentRow.Index + 1;
                        // The partner is reset only when this row is not four-wire and the partner
                        // is still blanked, with empty parameters and interface. That state is
                        // what a previous four-wire choice leaves behind.
                        if ((string)fasDialog.DgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Value != RS485Interface4Wire &&
                            string.IsNullOrEmpty((string)this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Param"].Value) &&
                            string.IsNullOrEmpty((string)this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Interface"].Value))
                        {
                            // The edited row's slot cell gets back its plain name from
                            // ArrCommSlot, removing any receive suffix. CellPainting keys on that
                            // suffix, so the partner stops being painted as part of a pair.
                            this.fasDialog.DgvPortCommunicationMode.Rows[row].Cells["Col_Slot"].Value = fasDialog.ArrCommSlot[row];

                            // These are the defaults written back to the freed partner port:
                            // maintenance mode, timeout 50, format 0x17, device 0 and zero coil
                            // and register offsets.
                            fasDialog.ArrCommMode[nextRow] = MODE.K0;
                            fasDialog.ArrCommTimeOver[nextRow] = 50;
                            fasDialog.ArrCommFormat[nextRow] = 0x17;
                            fasDialog.ArrCommDevice[nextRow] = 0;
                            fasDialog.ArrCommOptions[nextRow, 0] = 0;// CoilOffset
                            fasDialog.ArrCommOptions[nextRow, 1] = 0;// RegisiterOffset

                            // The first refresh shows the reset defaults while the select-input
                            // byte still has its old interface bits.
                            DisplayPortSetting2(nextRow);

                            // Bit 7 is the input-port flag. Clearing it keeps the interface bits,
                            // so 0xA0 becomes 0x20.
                            byte inputPortFlag = 0x80;
                            fasDialog.ArrCommSelectInput[nextRow] &= (byte)~inputPortFlag; // Removing inputPortFlag.

                            // Clears the enable-setting text that the four-wire branch copied from
                            // the edited row.
                            fasDialog.ArrEnableSettingDevise[nextRow] = string.Empty;
                            // The mode cell is unlocked and made a visible combo again, undoing
                            // what DisableDataGridViewRow did when the pair was formed.
                            this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Slot"].Value = fasDialog.ArrCommSlot[nextRow];
                            this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Mode"].Style.BackColor = Color.White;
                            this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Mode"].ReadOnly = false;
                            ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Mode"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                            // Called a second time after the slot and mode cells are re-enabled,
                            // so the row shows the reset values.
                            DisplayPortSetting2(nextRow);
                            // This runs last because it refills the interface cell from the
                            // select-input byte cleared above.
                            UpdateRowTextAndStyleForUsedUnusedPort(nextRow, true);
                        }
                    }
                }

                // Removes the handler added on drop-down, so the next edit of this cell starts
                // without a leftover subscription.
                cmbCommMode.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
                // Cleared so that a later edit of a non-combo column does not rerun this branch.
                cmbCommMode = null;
            }

            // Interface edit: choosing four-wire on an odd row from 3 upward hands the next row
            // over, and choosing anything else hands it back.
            if (cmbInterface != null)
            {
                if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
                {
                    // As in the mode branch, CurrentRow is taken as the edited row, and rows 3, 5
                    // and 7 pair with 4, 6 and 8.
                    int row = this.fasDialog.DgvPortCommunicationMode.CurrentRow.Index;
                    if (row >= 3 && row % 2 == 1)
                    {
                        int nextRow = this.fasDialog.DgvPortCommunicationMode.CurrentRow.Index + 1;
                        // Choosing four-wire hands the partner row over to this row. The partner
                        // is locked first, then made a copy of this row's settings.
                        if ((string)fasDialog.DgvPortCommunicationMode.Rows[row].Cells["Col_Interface"].Value == RS485Interface4Wire)
                        {
                            // Locks the partner's mode cell and hides its button. The cells with
                            // values are cleared only later, by
                            // UpdateRowTextAndStyleForUsedUnusedPort.
                            DisableDataGridViewRow(null, nextRow);

                            // The partner's arrays mirror this row, so saving both ports keeps the
                            // pair consistent.
                            fasDialog.ArrCommMode[nextRow] = fasDialog.ArrCommMode[row];
                            // The select-input byte is copied as a whole, so the partner also
                            // carries bits 5 and 6 set. DisplayPortSettingForCommunicationModule
                            // later reads that, together with RTU slave mode on the row above, as
                            // a pair.
                            fasDialog.ArrCommSelectInput[nextRow] = fasDialog.ArrCommSelectInput[row];
                            fasDialog.ArrCommTimeOver[nextRow] = fasDialog.ArrCommTimeOver[row];
                            fasDialog.ArrCommFormat[nextRow] = fasDialog.ArrCommFormat[row];
                            fasDialog.ArrCommDevice[nextRow] = fasDialog.ArrCommDevice[row];
                            fasDialog.ArrCommOptions[nextRow, 0] = fasDialog.ArrCommOptions[row, 0];
                            fasDialog.ArrCommOptions[nextRow, 1] = fasDialog.ArrCommOptions[row, 1];

                            // Must run before UpdateRowTextAndStyleForUsedUnusedPort(false), which
                            // blanks parameters, device number, interface and slot on the partner
                            // row. The painting handler then draws the partner's cells from this
                            // row instead.
                            this.DisplayPortSetting2(nextRow);

                            // The enable-setting text is mirrored too, and the release paths clear
                            // it again.
                            fasDialog.ArrEnableSettingDevise[nextRow] = fasDialog.ArrEnableSettingDevise[row];

                            // An empty interface cell on the partner is one of the conditions the
                            // mode branch checks before it frees the partner.
                            this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Interface"].Value = "";
                            // The slot text with the four-wire receive suffix is the marker that
                            // the painting handler and DisplayPortSettingForCommunicationModule
                            // use to detect a pair. It must match the string they build.
                            this.fasDialog.DgvPortCommunicationMode.Rows[row].Cells["Col_Slot"].Value = fasDialog.ArrCommSlot[row] + XMLResourceManager.Default.GetMLString("FOUR_WIRE_RECEIVE_0");
                            // Passing false also empties the button text, so CellClick ignores the
                            // partner, and sets the partner's interface combo to read-only.
                            UpdateRowTextAndStyleForUsedUnusedPort(nextRow, false);
                        }
                        else
                        {
                            // Going back to two-wire or RS232C frees the partner. It gets the same
                            // reset defaults as in the mode branch and an RS232C interface.
                            this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Mode"].ReadOnly = false;
                            // Both rows get their plain slot names back. Without the receive
                            // suffix on the edited row, CellPainting no longer draws the partner
                            // from the row above.
                            this.fasDialog.DgvPortCommunicationMode.Rows[row].Cells["Col_Slot"].Value = fasDialog.ArrCommSlot[row];
                            this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Slot"].Value = fasDialog.ArrCommSlot[nextRow];

                            fasDialog.ArrCommMode[nextRow] = MODE.K0;
                            fasDialog.ArrCommTimeOver[nextRow] = 50;
                            fasDialog.ArrCommFormat[nextRow] = 0x17;
                            fasDialog.ArrCommDevice[nextRow] = 0;
                            fasDialog.ArrCommOptions[nextRow, 0] = 0;// CoilOffset
                            fasDialog.ArrCommOptions[nextRow, 1] = 0;// RegisiterOffset

                            // The first refresh shows the reset defaults in parameters and device
                            // number before the interface bits are cleared below.
                            DisplayPortSetting2(nextRow);

                            // Bit 7 and the interface bits 5 and 6 are cleared, so 0xE0
                            // becomes 0x00, which is RS232C.
                            byte inputPortFlag = 0x80;
                            fasDialog.ArrCommSelectInput[nextRow] &= (byte)~(inputPortFlag | 0x60); // Removing inputPortFlag and interface bits.

                            fasDialog.ArrEnableSettingDevise[nextRow] = string.Empty;

                            // Written directly for the display.
                            // UpdateRowTextAndStyleForUsedUnusedPort then rewrites it from
                            // GetInterface, which also yields RS232C because the interface bits
                            // are now zero.
                            this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Interface"].Value = "RS232C";
                            this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Mode"].Style.BackColor = Color.White;
                            this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Mode"].ReadOnly = false;
                            ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[nextRow].Cells["Col_Mode"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                            // Restores the button text and an editable interface combo on the
                            // freed partner. It runs after the byte is cleared, so the interface
                            // value comes out as RS232C.
                            UpdateRowTextAndStyleForUsedUnusedPort(nextRow, true);
                        }
                    }
                }

                // The port grid hooks DropDown only for the mode column, so the interface editor
                // normally has no such subscription. Removing a handler that is not subscribed has
                // no effect.
                cmbInterface.SelectedIndexChanged -= new System.EventHandler(ComboBox_SelectedIndexChanged);
                cmbInterface = null;
            }
        }

        /// <summary>
        /// Paints the partner row of a four-wire pair by hand. A partner is any row whose previous
        /// row's slot text equals this row's slot name plus the receive suffix. Cells that match
        /// none of the checks are painted by the grid as usual.
        /// </summary>
        public void dgvPortCommunicationMode_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // On controllers without four-wire support, every cell is painted normally.
            if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
            {
                // Row 0 has no previous row, and header cells arrive with RowIndex -1, so both are
                // skipped before previousRow is read.
                if (e.RowIndex < 1)
                {
                    return;
                }
                // The receive marker is built from this row's slot. It is compared with the
                // previous row's slot text, so the comparison only matches when both rows share
                // the same slot string.
                string fourWireReceiveSlot = fasDialog.ArrCommSlot[e.RowIndex] + XMLResourceManager.Default.GetMLString("FOUR_WIRE_RECEIVE_0");
                // For example, painting row 6 reads row 5's slot cell and compares it with
                // ArrCommSlot[6] plus the receive suffix.
                int previousRow = e.RowIndex - 1;

                // Cells of a partner row are painted with fixed four-wire text or with values
                // copied from the row above. The grid cells themselves are left blank.
                if (e.ColumnIndex == COL_MODE && (string)this.fasDialog.DgvPortCommunicationMode.Rows[previousRow].Cells["Col_Slot"].Value == fourWireReceiveSlot)
                {
                    // Setting Handled stops the grid from painting the cell itself, so the
                    // hand-drawn text replaces the blank value the partner holds.
                    CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, XMLResourceManager.Default.GetMLString("MODBUS_RTU_SLAVE_FOUR_WIRE_0"), true, false);
                    e.Handled = true;
                }
                // The button cell of a partner is drawn with the configure label and an outline,
                // although its real value is empty and CellClick ignores it.
                if (e.ColumnIndex == COL_EDIT && (string)this.fasDialog.DgvPortCommunicationMode.Rows[previousRow].Cells["Col_Slot"].Value == fourWireReceiveSlot)
                {
                    CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, xmlResourceManager.GetMLString("CONFIGURE_0"), true, true);
                    e.Handled = true;
                }
                if (e.ColumnIndex == COL_PARAM && (string)this.fasDialog.DgvPortCommunicationMode.Rows[previousRow].Cells["Col_Slot"].Value == fourWireReceiveSlot)
                {
                    // Reads the previous row's parameter text, so the partner shows the same
                    // parameters as the row that owns it.
                    CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, (string)this.fasDialog.DgvPortCommunicationMode.Rows[e.RowIndex - 1].Cells["Col_Param"].Value, true, false);
                    e.Handled = true;
                }
                // Columns 4 and 5 are addressed by literal index here. Index 4 draws the previous
                // row's device number and index 5 the four-wire interface name.
                if (e.ColumnIndex == 4 && (string)this.fasDialog.DgvPortCommunicationMode.Rows[previousRow].Cells["Col_Slot"].Value == fourWireReceiveSlot)
                {
                    // Draws the previous row's device number at column index 4.
                    CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, (string)this.fasDialog.DgvPortCommunicationMode.Rows[e.RowIndex - 1].Cells["Col_Device_No"].Value, true, false);
                    e.Handled = true;
                }
                if (e.ColumnIndex == 5 && (string)this.fasDialog.DgvPortCommunicationMode.Rows[previousRow].Cells["Col_Slot"].Value == fourWireReceiveSlot)
                {
                    CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, XMLResourceManager.Default.GetMLString("RS485_FOUR_WIRE_0"), true, false);
                    e.Handled = true;
                }
                // The slot column of a pair shows the receive suffix on the first row and the send
                // suffix on the partner row.
                if (e.ColumnIndex == 6)
                {
                    // The receive row's own slot is redrawn left-aligned with the receive suffix,
                    // which matches the text CellEndEdit and
                    // DisplayPortSettingForCommunicationModule wrote.
                    if ((string)this.fasDialog.DgvPortCommunicationMode.Rows[e.RowIndex].Cells["Col_Slot"].Value == fourWireReceiveSlot)
                    {
                        CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, fasDialog.ArrCommSlot[e.RowIndex] + XMLResourceManager.Default.GetMLString("FOUR_WIRE_RECEIVE_0"), false, false);
                        e.Handled = true;
                    }

                    // The partner's slot shows its own slot name with the send suffix. Both checks
                    // in this block compare against the marker built from this row's slot.
                    if ((string)this.fasDialog.DgvPortCommunicationMode.Rows[previousRow].Cells["Col_Slot"].Value == fourWireReceiveSlot)
                    {
                        CellDraw_FOUR_WIRE(e.Graphics, e.CellStyle.Font, e.CellBounds, e.CellStyle.BackColor, fasDialog.ArrCommSlot[e.RowIndex] + XMLResourceManager.Default.GetMLString("FOUR_WIRE_SEND_0"), false, false);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Paints the whole cell in place of the grid: background, bottom and right grid lines, an
        /// optional outline and one line of text. The text is always black, so the cell style's
        /// fore colour has no effect here.
        /// </summary>
        private void CellDraw_FOUR_WIRE(Graphics g, Font font, Rectangle rect, Color backColor, string drawString, bool drawCenter, bool drawRect = false)
        {
            // This rectangle is never used in the drawing below.
            Rectangle boxRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 4, rect.Height - 4);

            // The brushes and pens are created and disposed on every call. This runs for every
            // hand-painted cell on each repaint.
            using (Brush linesBrush = new SolidBrush(this.fasDialog.DgvPortCommunicationMode.GridColor))
            using (Brush backBrush = new SolidBrush(backColor))
            using (Pen linesPen = new Pen(linesBrush))
            using (Pen rectPen = new Pen(this.fasDialog.DgvPortCommunicationMode.ForeColor))
            {
                // Fill background color, draw grid lines.
                g.FillRectangle(backBrush, rect);
                // Only the bottom and right grid lines are drawn, matching how each cell owns
                // those edges. The cell above and the cell to the left draw the other two.
                g.DrawLine(linesPen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                g.DrawLine(linesPen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);

                // Draw surrounding rectangle preceded pressed button. (Aesthetical issues).
                if (drawRect)
                {
                    Rectangle boxRect2 = new Rectangle(rect.X, rect.Y, rect.Width - 2, rect.Height - 2);
                    // The outline is 2 pixels smaller than the cell, so it stays inside the grid
                    // lines drawn above.
                    g.DrawRectangle(rectPen, boxRect2);
                }

                // Calculate x position of center aligned message. (Aesthetical issues).
                if (!string.IsNullOrEmpty(drawString))
                {
                    // Left-aligned text starts 1 pixel in from the cell edge. A null or empty
                    // string draws only the background and lines.
                    float textX = rect.X + 1;
                    if (drawCenter)
                    {
                        // MeasureString gives the width in the given font, which the centring
                        // below uses.
                        SizeF stringSize = g.MeasureString(drawString, font);
                        // Centring uses integer division for rect.Width / 2. For example, X=100,
                        // width 164 and text width 50 give 100 + (82 - 25) = 157.
                        textX = (float)System.Math.Floor(rect.X + (rect.Width / 2 - stringSize.Width / 2));
                    }
                    // Text is drawn 5 pixels below the top, fitting rows that
                    // SetCommModeGridColumns makes 5 pixels taller.
                    g.DrawString(drawString, font, Brushes.Black, textX, rect.Y + 5, StringFormat.GenericDefault);
                }
            }
        }

        #endregion PortCommunicationModeGridEvent

        #region Programming

        /// <summary>
        /// Rows must exist before the columns are styled, because SetCommModeGridColumns walks the
        /// existing rows.
        /// </summary>
        public void SetCommunicationGridTab()
        {
            // Rows are built first. InitialiseCommPortGrid also sets all header texts and builds
            // the single CAN row that SetCanModeGridColumns styles.
            this.InitialiseCommPortGrid();
            this.SetCommModeGridColumns();
            // A new subscription is added on every call, so this method is meant to run once per
            // dialog.
            this.fasDialog.DgvPortCommunicationMode.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvPortCommunicationMode_EditingControlShowing);
            // The CAN grid is set up only for CAN brick types and only when the dialog supplies
            // that grid.
            if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) && this.fasDialog.DgvPortCanMode != null)
            {
                // The CAN grid gets its own EditingControlShowing hook, which shares the drop-down
                // and RepeatFlag handling with the port grid.
                this.SetCanModeGridColumns();
                this.fasDialog.DgvPortCanMode.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvPortCanMode_EditingControlShowing);
            }
        }

        /// <summary>
        /// Replaces the interface items of one row at column index 5. Passing true adds the
        /// four-wire label, which SetCommModeGridColumns leaves out for rows 3 and upward.
        /// </summary>
        public void SetCommInterfaceColumnItem(int portNo, bool bRS485Interface4Wire)
        {
            string rs232C = "RS232C";
            string[] commModeInterface = new string[] { rs232C, RS485Interface };
            string[] commModeInterfaceFourWire = new string[] { rs232C, RS485Interface, RS485Interface4Wire };

            ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells[5]).Items.Clear();

            // Items are cleared before the new list is added. A cell value that is not in the new
            // list is then no longer one of the combo's items.
            if (bRS485Interface4Wire)
            {
                ((DataGridViewComboBoxCell)fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells[5]).Items.AddRange(commModeInterfaceFourWire);
            }
            else
            {
                ((DataGridViewComboBoxCell)fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells[5]).Items.AddRange(commModeInterface);
            }
        }

        /// <summary>
        /// Styles every existing row and fills its mode list by controller type and row index. Row
        /// count and order come from InitialiseCommPortGrid, so this must run after it.
        /// </summary>
        private void SetCommModeGridColumns()
        {
            // The port number column is centred. Its values are written as 1-based numbers below.
            this.fasDialog.DgvPortCommunicationMode.Columns[COL_PORT].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            string protocol1 = xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL"); //"保守プロトコル";
            string protocol2 = xmlResourceManager.GetMLString("IDS_USER_PROTOCOL"); //"ユーザプロトコル";
            string protocol3 = xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_SLAVE");
            string protocol4 = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE");
            string protocol5 = xmlResourceManager.GetMLString("IDS_MODBUS_TCP_SLAVE");
            string protocol5_1 = xmlResourceManager.GetMLString("IDS_MODBUS_TCP_MASTER");
            string protocol6 = xmlResourceManager.GetMLString("IDS_MODEM_PROTOCOL");
            string protocol9 = xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER");
            string protocol10 = xmlResourceManager.GetMLString("IDS_DATA_LINK_SLAVE");
            string protocol11 = xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_MASTER");  //"Modbus ASCIIマスタ";
            string protocol12 = xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER");  //"Modbus RTUマスタ";
            string usb = xmlResourceManager.GetMLString("USB_0");
            string rs232C = "RS232C";
            string bluetooth = "Bluetooth";
            // Mode lists differ by row and controller type. The order of each array is the order
            // shown in the drop-down.
            string[] commMode = new string[] { protocol1, protocol2 };
            // Used only for row 0 on non-FC6A types other than WM24 and FT1A.
            string[] commModeRs485 = new string[] { protocol1, protocol2, protocol3, protocol4, protocol5 };
            // Used for WM24 row 1 and for rows 2 to 6 on non-FC6A types other than FT1A.
            string[] commModeRs485RemoteMaster = new string[] { protocol1, protocol2, protocol9, protocol10, protocol12, protocol4, protocol11, protocol3 };
            // The longest list, with 11 entries. It is used for row 1 on non-FC6A types other than
            // WM24 and FT1A.
            string[] commModeRs485RemoteSlave = new string[] { protocol1, protocol2, protocol6, protocol9, protocol10, protocol3, protocol4, protocol11, protocol12, protocol5_1, protocol5 };
            string[] commModeRs485Ft1a;
            // Every FC6A row that is not locked gets this six-entry list.
            string[] commModeRs485Ft1aRemoteMaster = new string[] { protocol1, protocol2, protocol9, protocol10, protocol12, protocol4 };

            // FC6A
            string[] commModeInterface = new string[] { rs232C, RS485Interface };
            // Bluetooth is offered on FC6A rows 1 and 2 only.
            string[] commModeInterfaceBlueTooth = new string[] { rs232C, RS485Interface, bluetooth };
            // Rows from 3 upward get only RS232C and two-wire RS485 here. Four-wire can be added
            // later with SetCommInterfaceColumnItem.
            string[] commModeInterfaceFourWire = new string[] { rs232C, RS485Interface };

            // FBD programs get the reduced FT1A list without user protocol.
            if (GlobalFunctions.IsFBDProgram())
            {
                // Both FT1A lists end with RTU master and RTU slave. The FBD variant drops user
                // protocol, giving three entries instead of four.
                commModeRs485Ft1a = new string[] { protocol1, protocol12, protocol4 };
            }
            else
            {
                commModeRs485Ft1a = new string[] { protocol1, protocol2, protocol12, protocol4 };
            }

            // A one-entry list that fixes the USB row's mode for WM24 and FT1A.
            string[] commModeUSB = new string[] { usb };

            // Users cannot resize columns, so the widths and fill modes set below stay as set.
            for (int i = 0, n = this.fasDialog.DgvPortCommunicationMode.Columns.Count; i < n; i++)
            {
                this.fasDialog.DgvPortCommunicationMode.Columns[i].Resizable = DataGridViewTriState.False;
            }

            // FC6A grids get fixed widths for five columns. Other types set only the mode column
            // width and leave the rest to the designer.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                this.fasDialog.DgvPortCommunicationMode.Columns[COL_PORT].Width = 50;
                this.fasDialog.DgvPortCommunicationMode.Columns[COL_MODE].Width = 164;
                this.fasDialog.DgvPortCommunicationMode.Columns[COL_PARAM].Width = 164;
                this.fasDialog.DgvPortCommunicationMode.Columns[COL_INPUT].Width = 129;
                this.fasDialog.DgvPortCommunicationMode.Columns[COL_DEVICE_NO].Width = 164;
            }
            else
            {
                this.fasDialog.DgvPortCommunicationMode.Columns[COL_MODE].Width = 160;
            }

            // Column-level settings inside this loop, such as widths and fill modes, are
            // re-applied on each pass. Only row-level settings differ per row.
            for (int i = 0; i < this.fasDialog.DgvPortCommunicationMode.Rows.Count; i++)
            {
                // The port number is written as an int here. The display methods later overwrite
                // it with a string of the same number.
                this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_PORT].Value = i + 1;
                this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_PORT].Style.BackColor = Color.Silver;

                this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_PARAM].Style.BackColor = Color.Silver;

                if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_INPUT].Style.BackColor = Color.Silver;
                }

                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[4].Style.BackColor = Color.Silver;
                    this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[5].Style.BackColor = Color.Silver;
                    this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[6].Style.BackColor = Color.Silver;
                }
                else
                {
                    this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_DEVICE_NO].Style.BackColor = Color.Silver;
                }

                this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE].Style.BackColor = Color.White;
                this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE].Style.SelectionBackColor = Color.White;
                // Every row starts on maintenance protocol. The display methods later overwrite it
                // from ArrCommMode.
                this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE].Value = xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL"); //"保守プロトコル";
                // The button column width is set per pass, but the value is the same each time.
                this.fasDialog.DgvPortCommunicationMode.Columns[COL_EDIT].Width = 60;

                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    // On FC6A, five columns share the spare width. On other types only the device
                    // number column fills.
                    this.fasDialog.DgvPortCommunicationMode.Columns[COL_MODE].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    this.fasDialog.DgvPortCommunicationMode.Columns[COL_INPUT].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    this.fasDialog.DgvPortCommunicationMode.Columns[COL_PARAM].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    this.fasDialog.DgvPortCommunicationMode.Columns[COL_DEVICE_NO].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    this.fasDialog.DgvPortCommunicationMode.Columns[COL_INTERFACE].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                else
                {
                    this.fasDialog.DgvPortCommunicationMode.Columns[COL_DEVICE_NO].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }

                ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.Clear();
                ((DataGridViewButtonCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_EDIT]).Value = this.xmlResourceManager.GetMLString("CONFIGURE_0"); //"設定"
                // Each pass adds 5 pixels to the row, growing 21 to 26. The grid height is
                // recomputed with the new row height, e.g. 9 rows × 26 + header 23 + 2 = 259.
                this.fasDialog.DgvPortCommunicationMode.AllowUserToResizeRows = true;
                this.fasDialog.DgvPortCommunicationMode.Rows[i].Height = this.fasDialog.DgvPortCommunicationMode.Rows[i].Height + 5;
                // The grid height depends on the last row processed. It assumes all rows have the
                // same height.
                this.fasDialog.DgvPortCommunicationMode.Height = this.fasDialog.DgvPortCommunicationMode.Rows.Count * (this.fasDialog.DgvPortCommunicationMode.Rows[i].Height) + this.fasDialog.DgvPortCommunicationMode.ColumnHeadersHeight + 2;

                #region Index.

                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    // FC6A interface items by row: row 0 gets RS232C or RS485, rows 1 and 2 also
                    // get Bluetooth, and rows 3 and up get RS232C or RS485.
                    if (i == 0)
                    {
                        EnableDisableInterfaceColumn(i, commModeInterface);
                    }
                    else if (i >= 3)
                    {
                        EnableDisableInterfaceColumn(i, commModeInterfaceFourWire);
                    }
                    else
                    {
                        EnableDisableInterfaceColumn(i, commModeInterfaceBlueTooth);
                    }
                }

                // The switch has no default, so FC6A types not listed here get no mode items on
                // any row.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    switch (GlobalFunctions.PLCType)
                    {
                        case EnumPLCTypes.FC6A_T16_BRICK_S:
                        case EnumPLCTypes.FC6A_DR20K16R4_BRICK_S:
                        case EnumPLCTypes.FC6A_T16_BRICK_S_N:
                        case EnumPLCTypes.FC6A_DR20K16R4_BRICK_S_N:
                            // On S bricks, row 2 is locked as a USB row. On C cut-down bricks,
                            // rows 0 and 2 are locked. On N40 bricks, row 0 is locked.
                            if (i == 2)
                            {
                                // Locked rows get no mode items here. The list passed in is not
                                // added to the combo.
                                DisableDataGridViewRow(commModeUSB, i);
                            }
                            else
                            {
                                ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commModeRs485Ft1aRemoteMaster);
                            }

                            break;

                        case EnumPLCTypes.FC6A_CD2E_BRICK_C:
                        case EnumPLCTypes.FC6A_CD3E_BRICK_C:
                        case EnumPLCTypes.FC6A_CD2E_BRICK_C_N:
                        case EnumPLCTypes.FC6A_CD3E_BRICK_C_N:
                            if (i == 0 || i == 2)
                            {
                                DisableDataGridViewRow(commModeUSB, i);
                            }
                            else
                            {
                                ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commModeRs485Ft1aRemoteMaster);
                            }

                            break;

                        case EnumPLCTypes.FC6A_N40_BRICK_C:
                        case EnumPLCTypes.FC6A_N40_BRICK_C_N:
                            if (i == 0)
                            {
                                DisableDataGridViewRow(commModeUSB, i);
                            }
                            else
                            {
                                ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commModeRs485Ft1aRemoteMaster);
                            }
                            // N40 bricks lock only row 0, so rows from 1 upward get the FC6A list.
                            break;

                        // This type has no USB row, so every row gets the full list, sized to show
                        // without scrolling.
                        case EnumPLCTypes.FC6A_D32K3_N40E8_D16R4_BRICK_C:
                            //there is no USB port;
                            ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commModeRs485Ft1aRemoteMaster);
                            ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).MaxDropDownItems = commModeRs485Ft1aRemoteMaster.Length;
                            // MaxDropDownItems equal to the list length, 6, shows every entry
                            // without scrolling.
                            break;
                    }
                }
                else if (i == 0)
                {
                    // On WM24 and FT1A, row 0 is the USB port. Its mode is fixed and its configure
                    // button is hidden.
                    if (GlobalFunctions.PLCType == EnumPLCTypes.WM24 || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commModeUSB);
                        // Row 0 on WM24 and FT1A is made to look like the locked USB row: grey,
                        // with no drop-down arrow and no button text. This matches the read-only
                        // flag set in InitialiseCommPortGrid.
                        this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_EDIT].Style.BackColor = Color.Silver;
                        this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE].Style.BackColor = Color.Silver;
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        ((DataGridViewButtonCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_EDIT]).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        ((DataGridViewButtonCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_EDIT]).Value = string.Empty;
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commModeRs485);
                    }
                }
                else if (i == 1)
                {
                    // Each row 1 list sets MaxDropDownItems to its own length, for example 8 for
                    // WM24 and 11 for the remote-slave list, so the whole list shows at once.
                    if (GlobalFunctions.PLCType == EnumPLCTypes.WM24)
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commModeRs485RemoteMaster);
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).MaxDropDownItems = commModeRs485RemoteMaster.Length;
                    }
                    else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commModeRs485Ft1a);
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).MaxDropDownItems = commModeRs485Ft1a.Length;
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commModeRs485RemoteSlave);
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).MaxDropDownItems = commModeRs485RemoteSlave.Length;
                    }
                }
                else if (i >= 2 && i <= 6)
                {
                    // Rows 2 to 6 on non-FC6A types get the FT1A list on FT1A and the
                    // remote-master list otherwise. FT1A grids have at most three rows, so only
                    // row 2 applies there.
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commModeRs485Ft1a);
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commModeRs485RemoteMaster);
                    }
                }
                else
                {
                    ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[i].Cells[COL_MODE]).Items.AddRange(commMode);
                }
                #endregion
            }
        }

        /// <summary>
        /// Rebuilds all rows. Any previous contents and per-row styles are discarded.
        /// </summary>
        private void InitialiseCommPortGrid()
        {
            // Existing rows are removed, so any values written by earlier display calls are lost
            // and must be written again.
            this.fasDialog.DgvPortCommunicationMode.Rows.Clear();
            int portCount;

            // The trailing FT1A40KE test yields 3, the same as the fallback, so every FT1A type
            // other than FT1A30R and FT1A40K gets 3 rows.
            if (PLC.IsFt1aControllerType(GlobalFunctions.PLCType))
            {
                // FT1A port counts: FT1A30R has 0, FT1A40K has 2 and every other FT1A type has 3.
                portCount = GlobalFunctions.PLCType == EnumPLCTypes.FT1A30R
                    ? 0 : GlobalFunctions.PLCType == EnumPLCTypes.FT1A40K
                        ? 2 : GlobalFunctions.PLCType == EnumPLCTypes.FT1A40KE
                            ? 3 : 3;
            }
            else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // CAN and standard FC6A bricks have 9 rows. Other FC6A types have 7, and other
                // controllers have 5 for FC5A bricks or 7 otherwise.
                if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType))
                {
                    portCount = 9;
                }
                else if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType))
                {
                    portCount = 7;
                }
                else
                {
                    portCount = 7;
                }
            }
            else
            {
                portCount = PLC.IsFc5aBrick(GlobalFunctions.PLCType) ? 5 : 7;
            }

            // With a count of 0 (FT1A30R), no rows are added, and the height below reduces to the
            // header height plus 2.
            for (int portNo = 0; portNo < portCount; portNo++)
            {
                // The row template has no cells. The grid creates them from its columns when the
                // row is added.
                DataGridViewRow newRow = this.GetGridRow();

                if (GlobalFunctions.PLCType == EnumPLCTypes.WM24 || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    // The first row is read-only on WM24 and FT1A, so its fixed USB entry cannot
                    // be edited.
                    if (portNo == 0)
                    {
                        // The row-level ReadOnly flag locks every cell in row 0, which matches the
                        // USB styling applied later in SetCommModeGridColumns.
                        newRow.ReadOnly = true;
                    }
                }

                this.fasDialog.DgvPortCommunicationMode.Rows.Add(newRow);
            }

            // Uses the initial 21-pixel row height from GetGridRow. For example, 9 rows with a
            // 23-pixel header gives 9×21 + 23 + 2 = 214.
            this.fasDialog.DgvPortCommunicationMode.Height = this.fasDialog.DgvPortCommunicationMode.Rows.Count * 21 + this.fasDialog.DgvPortCommunicationMode.ColumnHeadersHeight + 2;

            // Headers are looked up by column name. The grid must have columns with these names,
            // or the indexer fails.
            this.fasDialog.DgvPortCommunicationMode.Columns["Col_Port"].HeaderText = xmlResourceManager.GetMLString("PORT_2"); // "ポート";
            this.fasDialog.DgvPortCommunicationMode.Columns["Col_Mode"].HeaderText = xmlResourceManager.GetMLString("COMMUNICATION_MODE_0"); //"通信モード";
            this.fasDialog.DgvPortCommunicationMode.Columns["Col_Edit"].HeaderText = string.Empty; //"編集";
            this.fasDialog.DgvPortCommunicationMode.Columns["Col_Param"].HeaderText = xmlResourceManager.GetMLString("COMM_PARAM_0"); //"通信パラメータ";

            // The Col_Input header is set only for non-FC6A types. DisplayPortSetting2 likewise
            // writes Col_Input only for non-FC6A types.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                this.fasDialog.DgvPortCommunicationMode.Columns["Col_Input"].HeaderText = xmlResourceManager.GetMLString("IDS_MODE_SELECT_INPUT"); // "モード選択入力";
            }

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) // FC6A.
            {
                this.fasDialog.DgvPortCommunicationMode.Columns["Col_Interface"].HeaderText = xmlResourceManager.GetMLString("COMM_PORT_INTERFACE", "Interface");
            }

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) // FC6A.
            {
                this.fasDialog.DgvPortCommunicationMode.Columns["Col_Slot"].HeaderText = xmlResourceManager.GetMLString("SLOT", "Slot");
            }

            // The device number header is set for every controller type.
            this.fasDialog.DgvPortCommunicationMode.Columns["Col_Device_No"].HeaderText = this.xmlResourceManager.GetMLString("DEVICE_NUMBER_1"); //"機器番号";

            // CAN grid column layout: 0 port, 1 mode, 2 configure button, 3 address, 4 J1939 name,
            // 5 baud rate. All are expressed relative to COL_ADDRESS.
            if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) && this.fasDialog.DgvPortCanMode != null) // FC6A CAN Port
            {
                this.fasDialog.DgvPortCanMode.Columns[COL_ADDRESS - 3].HeaderText = xmlResourceManager.GetMLString("PORT_2");
                this.fasDialog.DgvPortCanMode.Columns[COL_ADDRESS - 2].HeaderText = xmlResourceManager.GetMLString("COMMUNICATION_MODE_0");
                this.fasDialog.DgvPortCanMode.Columns[COL_ADDRESS - 1].HeaderText = string.Empty;
                this.fasDialog.DgvPortCanMode.Columns[COL_ADDRESS + 1].HeaderText = xmlResourceManager.GetMLString("J1939_NAME_0");
                this.fasDialog.DgvPortCanMode.Columns[COL_ADDRESS].HeaderText = xmlResourceManager.GetMLString("ADDRESS_0");
                this.fasDialog.DgvPortCanMode.Columns[COL_ADDRESS + 2].HeaderText = xmlResourceManager.GetMLString("BAUD_RATE_1");

                // The CAN grid always holds exactly one row.
                this.fasDialog.DgvPortCanMode.Rows.Clear();

                // A fresh 21-pixel row from GetGridRow. SetCanModeGridColumns later adds 5 pixels
                // and fills its cells.
                DataGridViewRow newRow = GetGridRow();
                this.fasDialog.DgvPortCanMode.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// All rows start 21 pixels high with white selection colours, so a selection does not
        /// change how a cell looks.
        /// </summary>
        private DataGridViewRow GetGridRow()
        {
            // Every row in both grids comes from this template, so a colour changed here changes
            // both grids.
            DataGridViewRow quote1Row = new DataGridViewRow();
            quote1Row.DefaultCellStyle.BackColor = Color.White;
            quote1Row.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            quote1Row.DefaultCellStyle.SelectionBackColor = Color.White; // Color.Gray;
            quote1Row.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            // An explicit False keeps these rows fixed even after AllowUserToResizeRows is set.
            // All later height changes are made by code.
            quote1Row.Resizable = DataGridViewTriState.False;
            quote1Row.Height = 21;
            return quote1Row;
        }

        #region GridStyle

        /// <summary>
        /// Writes one row's mode, parameters, select input, interface, device number and slot from
        /// the dialog arrays. For Bluetooth cartridge ports, the protocol comes from the temporary
        /// Bluetooth settings instead.
        /// </summary>
        public void DisplayPortSetting2(int portNo)
        {
            // Fills every column of one port row. Bluetooth ports get a reduced mode list and
            // empty parameter and device cells.
            string portText;

            portText = Convert.ToString(portNo + 1);

            bool isBluetooth = false;
            byte portSetting = 0xFF;

            // On brick controllers, ports 1 and 2 use cartridge setting bytes. 0xFF means no
            // cartridge setting was read, and other ports keep that value.
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) && portNo > 0)
            {
                switch (portNo)
                {
                    // Each cartridge array's element 0 is the setting byte. Port 1 uses the first
                    // cartridge and port 2 the second.
                    case 1: portSetting = this.fasDialog.ObjFAS.AnalogCartridgesSettings1[0]; break;
                    case 2: portSetting = this.fasDialog.ObjFAS.AnalogCartridgesSettings2[0]; break;
                }

                // A cartridge byte of exactly 0x0C marks a Bluetooth cartridge.
                if (portSetting == 0x0C) // Bluetooth bit Setting.
                {
                    isBluetooth = true;
                }
            }

            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Port"].Value = portText;
            int nBaudRate;
            string setWhichProtocol;
            string strParam;
            string inputText;
            string deviceNumberText;

            // The mode list is replaced with only two protocols, so a Bluetooth row cannot show
            // any other mode.
            if (isBluetooth == true)
            {
                ((DataGridViewComboBoxCell)fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Mode"]).Items.Clear();
                (fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Mode"] as DataGridViewComboBoxCell).Items.AddRange(
                        new string[] {
                            XMLResourceManager.Default.GetMLString("IDS_MAINTENANCE_PROTOCOL"),
                            XMLResourceManager.Default.GetMLString("IDS_USER_PROTOCOL")
                        }
                   );

                // The protocol is taken from tmpBluetoothSettings, so GetBluetoothSettingsFromFAS
                // or the property setter must fill it before a Bluetooth port is displayed.
                setWhichProtocol = string.Empty;
                // Bluetooth settings are indexed from port 1, so port 1 reads element 0. Only
                // ports 1 and 2 reach this line.
                if (tmpBluetoothSettings[portNo - 1].Protocol == FAS_FC6A.BluetoothSettingsProtocol.UserProtocol)
                {
                    setWhichProtocol = XMLResourceManager.Default.GetMLString("IDS_USER_PROTOCOL");
                }
                else
                {
                    setWhichProtocol = XMLResourceManager.Default.GetMLString("IDS_MAINTENANCE_PROTOCOL");
                }

                (fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Mode"] as DataGridViewComboBoxCell).Value = setWhichProtocol;
            }
            else
            {
                // The mode cell is written even when no case matches, which leaves it as an empty
                // string.
                string modeValue = string.Empty;
                // Mode codes not listed leave the mode cell empty.
                switch (fasDialog.ArrCommMode[portNo])
                {
                    case MODE.K0:
                        modeValue = XMLResourceManager.Default.GetMLString("IDS_MAINTENANCE_PROTOCOL");
                        break;

                    case MODE.U0:
                        modeValue = XMLResourceManager.Default.GetMLString("IDS_USER_PROTOCOL");
                        break;

                    case MODE.M0:
                        modeValue = XMLResourceManager.Default.GetMLString("IDS_MODEM_PROTOCOL");
                        break;

                    case MODE.LI:
                        modeValue = XMLResourceManager.Default.GetMLString("IDS_DATA_LINK_MASTER");
                        break;

                    case MODE.LO:
                        modeValue = XMLResourceManager.Default.GetMLString("IDS_DATA_LINK_SLAVE");
                        break;

                    case MODE.RS_SLVE:
                        modeValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_RTU_SLAVE");
                        break;

                    case MODE.AS_SLVE:
                        modeValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_ASCII_SLAVE");
                        break;

                    case MODE.RM_MSTR:
                        modeValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_RTU_MASTER");
                        break;

                    case MODE.AM_MSTR:
                        modeValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_ASCII_MASTER");
                        break;

                    case MODE.TM_MSTR:
                        modeValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_TCP_MASTER");
                        break;

                    case MODE.TS_SLVE:
                        modeValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_TCP_SLAVE");
                        break;
                }
                (fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Mode"] as DataGridViewComboBoxCell).Value = modeValue;
            }

            // The FC6A and non-FC6A branches map the same baud-rate codes to the same numbers, and
            // both fall back to 9600.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))// FC6A.
            {
                // Only the low three bits select the baud rate. Codes not listed fall back to
                // 9600.
                switch (fasDialog.ArrCommFormat[portNo] & MODE.CM_BAUDRATE) // 0x07
                {
                    case (byte)BAUDRATE.B1200:
                        nBaudRate = 1200;
                        break;

                    case (byte)BAUDRATE.B2400:
                        nBaudRate = 2400;
                        break;

                    case (byte)BAUDRATE.B4800:
                        nBaudRate = 4800;
                        break;

                    case (byte)BAUDRATE.B9600:
                        nBaudRate = 9600;
                        break;

                    case (byte)BAUDRATE.B19200:
                        nBaudRate = 19200;
                        break;

                    case (byte)BAUDRATE.B38400:
                        nBaudRate = 38400;
                        break;

                    case (byte)BAUDRATE.B57600:
                        nBaudRate = 57600;
                        break;

                    case (byte)BAUDRATE.B115200:
                        nBaudRate = 115200;
                        break;

                    default:
                        nBaudRate = 9600;
                        break;
                }
            }
            else
            {
                // The mapping is the same as the FC6A branch above. A code outside the listed ones
                // displays as 9600.
                switch (fasDialog.ArrCommFormat[portNo] & MODE.CM_BAUDRATE) // 0x07
                {
                    case (byte)BAUDRATE.B1200:
                        nBaudRate = 1200;
                        break;

                    case (byte)BAUDRATE.B2400:
                        nBaudRate = 2400;
                        break;

                    case (byte)BAUDRATE.B4800:
                        nBaudRate = 4800;
                        break;

                    case (byte)BAUDRATE.B9600:
                        nBaudRate = 9600;
                        break;

                    case (byte)BAUDRATE.B19200:
                        nBaudRate = 19200;
                        break;

                    case (byte)BAUDRATE.B38400:
                        nBaudRate = 38400;
                        break;

                    case (byte)BAUDRATE.B57600:
                        nBaudRate = 57600;
                        break;

                    case (byte)BAUDRATE.B115200:
                        nBaudRate = 115200;
                        break;

                    default:
                        nBaudRate = 9600;
                        break;
                }
            }

            // Parameter text is baud-data-parity-stop. For example, the 9600 code with the data
            // bit set, no parity and no stop bit gives "9600-" + "8" + "-" + the none text + "-1".
            strParam = nBaudRate.ToString();

            // Bluetooth rows show no parameter text, so the baud rate computed above is discarded.
            if (isBluetooth == true)
            {
                strParam = String.Empty;
            }
            else
            {
                string strString;

                // Data-link modes replace the parameter text with the mode name. For example, an
                // LI port shows the data-link master label instead of the baud rate.
                switch (fasDialog.ArrCommMode[portNo])
                {
                    // Data-link modes show only the mode name in the parameter cell, not the baud
                    // rate.
                    case MODE.LI: strString = XMLResourceManager.Default.GetMLString("IDS_DATA_LINK_MASTER"); break; //"データリンクマスタ";
                    case MODE.LO: strString = XMLResourceManager.Default.GetMLString("IDS_DATA_LINK_SLAVE"); break; //"データリンクスレーブ";
                    default:
                        strParam += "-";

                        // The data-bit flag chooses 8 when set and 7 when clear.
                        strString = Convert.ToString((fasDialog.ArrCommFormat[portNo] & MODE.CM_DATA) != 0 ? "8" : "7");
                        strParam = strParam + strString + "-";

                        // Parity codes not listed add nothing, leaving "--" between data bits and
                        // stop bits.
                        switch (fasDialog.ArrCommFormat[portNo] & MODE.CM_PARITY)
                        {
                            case MODE.P_NONE:
                                strParam += XMLResourceManager.Default.GetMLString("IDS_FAS_NONE");
                                break;

                            case MODE.P_ODD:
                                strParam += XMLResourceManager.Default.GetMLString("IDS_ODD");
                                break;

                            case MODE.P_EVEN:
                                strParam += XMLResourceManager.Default.GetMLString("IDS_EVEN");
                                break;
                        }

                        // The stop-bit part is always appended, so a parameter string without a
                        // matching parity has two dashes in a row.
                        strParam += "-";
                        strParam += Convert.ToString((fasDialog.ArrCommFormat[portNo] & MODE.CM_STOP) != 0 ? "2" : "1");
                        break;
                }
            }
            // The whole string replaces the parameter cell. On a four-wire partner,
            // UpdateRowTextAndStyleForUsedUnusedPort may blank it again afterwards.
            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Param"].Value = strParam;

            // Only maintenance mode has a select input. Every other mode shows the not-necessary
            // text.
            if (fasDialog.ArrCommMode[portNo] == (byte)MODE.K0)
            {
                // 0xFF in the select input means no input is assigned, so the cell stays empty.
                // Other values are shown as the input number.
                if (0xFF == fasDialog.ArrCommSelectInput[portNo]) // no port assign
                {
                    inputText = string.Empty;
                }
                else
                {
                    // The raw byte is shown as a decimal number, including any upper bits. For
                    // example, a byte of 0x25 shows input 37.
                    inputText = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_INPUT_CHARACTER") /*"入力"*/
                        + Convert.ToString((int)fasDialog.ArrCommSelectInput[portNo]));
                }
            }
            else
            {
                // Non-maintenance modes show this text, regardless of the select-input byte.
                inputText = XMLResourceManager.Default.GetMLString("IDS_NOT_NECESSARY");
            }

            // FC6A grids do not get Col_Input, because on FC6A the same byte carries interface
            // bits.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) // FC6A.
            {
                fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Input"].Value = inputText;
            }

            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                // On standard bricks and book types, ports 0 and 3 and up take their interface
                // from the select-input bits. Four-wire is shown only on an odd port from 3 upward
                // that is in RTU slave mode.
                if (portNo == 0 || portNo >= 3)
                {
                    if ((fasDialog.ArrCommSelectInput[portNo] & 0x60) == 0x20)
                    {
                        fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Interface"].Value = RS485Interface;
                    }
                    else if ((fasDialog.ArrCommSelectInput[portNo] & 0x60) == 0x60)
                    {
                        // For example, port 5 in RTU slave mode with byte 0x60 shows four-wire.
                        // Port 4, or port 5 in another mode, with 0x60 leaves the interface cell
                        // as it was.
                        if (portNo >= 3 && fasDialog.ArrCommMode[portNo] == (byte)MODE.RS_SLVE && (fasDialog.ArrCommSelectInput[portNo] & 0x60) == 0x60 && portNo % 2 == 1)
                        {
                            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Interface"].Value = RS485Interface4Wire;
                        }
                    }
                    else
                    {
                        // Reached for interface bits 0x00 and also 0x40, so a Bluetooth pattern on
                        // these ports shows RS232C.
                        fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Interface"].Value = "RS232C";
                    }
                }
            }

            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
            {
                // Brick ports 1 and 2 take their interface from the cartridge byte: 0x10 is
                // RS232C, 0x11 RS485, 0x0C Bluetooth, and anything else is empty.
                if (portNo == 1 || portNo == 2)
                {
                    switch (portSetting)
                    {
                        case 0x10:
                            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Interface"].Value = "RS232C";
                            break;

                        case 0x11:
                            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Interface"].Value = RS485Interface;
                            break;

                        case 0x0C:
                            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Interface"].Value = "Bluetooth";
                            break;

                        default:
                            // A missing cartridge keeps the 0xFF read earlier and lands here,
                            // leaving the interface cell empty.
                            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Interface"].Value = string.Empty;
                            break;
                    }
                }
            }

            switch (fasDialog.ArrCommMode[portNo])
            {
                // Master and user modes need no device number.
                case MODE.U0:
                case MODE.LI:
                case MODE.RM_MSTR:
                case MODE.AM_MSTR:
                case MODE.TM_MSTR:
                    // Master and user modes show the not-necessary text. Every other mode shows a
                    // number or, on FT1A, a register name.
                    deviceNumberText = XMLResourceManager.Default.GetMLString("IDS_NOT_NECESSARY");
                    break;

                default:
                    // An FT1A number taken from a data register (format bit 7) shows that register,
                    // as the port's parameter dialog names it: D8027 for port 2, D8028 otherwise.
                    deviceNumberText = (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) && (fasDialog.ArrCommFormat[portNo] & 0x80) != 0)
                        ? (portNo == 1 ? Globals.Constants.FT1AParameters.DataRegisterForPort2 : Globals.Constants.FT1AParameters.DataRegisterForPort3)
                        : Convert.ToString((int)fasDialog.ArrCommDevice[portNo]);
                    break;
            }

            // Bluetooth rows show no device number, whatever the mode.
            if (isBluetooth == true)
            {
                deviceNumberText = String.Empty;
            }

            // The device number is written before the slot, so the slot write below is skipped
            // without affecting it.
            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Device_No"].Value = deviceNumberText;

            // The slot is written only for brick ports 0 to 2, and only when a slot name exists.
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType)
                && (0 <= portNo && portNo <= 2)
                && fasDialog.ArrCommSlot[portNo] != null)
            {
                // Rows from 3 upward get no slot here. DisplayPortSettingForCommunicationModule
                // writes those.
                fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells[6].Value = fasDialog.ArrCommSlot[portNo];
            }
        }

        /// <summary>
        /// Refreshes a row that belongs to a communication module. Returns at once for non-brick
        /// types.
        /// </summary>
        public void DisplayPortSettingForCommunicationModule(int port)
        {
            if (!GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
            {
                return;
            }

            // bRS485Slave marks the partner of a four-wire pair. Parameters and interface are then
            // left as the pair set them, while mode and device number are still refreshed.
            bool bRS485Slave = false;
            // On controllers without four-wire support, no row is treated as a partner.
            if (GlobalFunctions.SupportsRS485FourWire(GlobalFunctions.PLCType))
            {
                // Marks an even port from 4 upward whose previous port is a four-wire RTU slave.
                // Its parameters and interface are then left as the pair set them.
                if (port > 3 && port % 2 == 0 && fasDialog.ArrCommMode[port - 1] == (byte)MODE.RS_SLVE && (fasDialog.ArrCommSelectInput[port - 1] & 0x60) == 0x60)
                {
                    bRS485Slave = true;
                }
            }

            // Slot handling runs only when the slot column is visible. With it hidden, the row is
            // filled from the arrays without any empty-slot or pair checks.
            if (fasDialog.DgvPortCommunicationMode.Columns["Col_Slot"].Visible)
            {
                // With no slot assigned, the row is locked, cleared and labelled with the resource
                // string, and nothing further is shown.
                if (string.IsNullOrEmpty(fasDialog.ArrCommSlot[port]))
                {
                    // Locks and blanks the mode cell. With its value now empty, the mode refresh
                    // below would find a non-null value, but the branch returns first.
                    this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Mode"].Value = string.Empty;
                    this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Mode"].Style.BackColor = Color.Silver;
                    this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Mode"].ReadOnly = true;
                    ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Mode"]).DataSource = null;
                    ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Mode"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Edit"].Style.BackColor = Color.Silver;
                    ((DataGridViewButtonCell)this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Edit"]).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    ((DataGridViewButtonCell)this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Edit"]).Value = string.Empty;
                    ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells[5]).ReadOnly = true;
                    this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells[5].Style.BackColor = Color.Silver;
                    ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells[5]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    // The slot cell shows a resource text in place of a slot name. The method then
                    // returns, leaving parameters, device number and interface untouched.
                    this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Slot"].Value = XMLResourceManager.Default.GetMLString("UNPROTECTED", "Unprotected");
                    return;
                }
                else
                {
                    // Both interface bits set mark this row as a four-wire receive row. For
                    // example, 0xE0 & 0x60 = 0x60 gives the slot name with the receive suffix.
                    if ((fasDialog.ArrCommSelectInput[port] & 0x60) == 0x60)
                    {
                        fasDialog.DgvPortCommunicationMode.Rows[port].Cells[6].Value = fasDialog.ArrCommSlot[port] + XMLResourceManager.Default.GetMLString("FOUR_WIRE_RECEIVE_0");
                    }
                    else
                    {
                        // Any other interface pattern shows the plain slot name.
                        fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Slot"].Value = fasDialog.ArrCommSlot[port];
                    }

                    // An even port whose previous row carries the receive marker is the partner of
                    // a four-wire pair, so it is locked and blanked.
                    if (port > 1 && port % 2 == 0)
                    {
                        // An even port from 2 upward checks the row above. For example, port 6
                        // reads row 5's slot cell.
                        int previousPort = port - 1;
                        // This reads the previous row's displayed slot, so ports must be refreshed
                        // in ascending order. Otherwise the previous row still shows an old value.
                        if ((string)fasDialog.DgvPortCommunicationMode.Rows[previousPort].Cells["Col_Slot"].Value == fasDialog.ArrCommSlot[previousPort] + XMLResourceManager.Default.GetMLString("FOUR_WIRE_RECEIVE_0"))
                        {
                            // Locks the mode cell and hides the button, then blanks the remaining
                            // cells, as CellEndEdit does when a pair is formed.
                            DisableDataGridViewRow(null, port);
                            UpdateRowTextAndStyleForUsedUnusedPort(port, false);
                        }
                    }
                }
            }

            // The mode is only refreshed if the cell still has a value. A row cleared by the
            // empty-slot branch has already returned.
            if (this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Mode"].Value != null)
            {
                // The mode labels match DisplayPortSetting2. A mode code not listed writes an
                // empty string.
                string strValue = string.Empty;
                switch (fasDialog.ArrCommMode[port])
                {
                    case MODE.K0:
                        strValue = XMLResourceManager.Default.GetMLString("IDS_MAINTENANCE_PROTOCOL");
                        break;

                    case MODE.U0:
                        strValue = XMLResourceManager.Default.GetMLString("IDS_USER_PROTOCOL");
                        break;

                    case MODE.M0:
                        strValue = XMLResourceManager.Default.GetMLString("IDS_MODEM_PROTOCOL");
                        break;

                    case MODE.LI:
                        strValue = XMLResourceManager.Default.GetMLString("IDS_DATA_LINK_MASTER");
                        break;

                    case MODE.LO:
                        strValue = XMLResourceManager.Default.GetMLString("IDS_DATA_LINK_SLAVE");
                        break;

                    case MODE.RS_SLVE:
                        strValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_RTU_SLAVE");
                        break;

                    case MODE.AS_SLVE:
                        strValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_ASCII_SLAVE");
                        break;

                    case MODE.RM_MSTR:
                        strValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_RTU_MASTER");
                        break;

                    case MODE.AM_MSTR:
                        strValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_ASCII_MASTER");
                        break;

                    case MODE.TM_MSTR:
                        strValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_TCP_MASTER");
                        break;

                    case MODE.TS_SLVE:
                        strValue = XMLResourceManager.Default.GetMLString("IDS_MODBUS_TCP_SLAVE");
                        break;
                }

                ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Mode"]).Value = strValue;
            }

            // The baud-rate mapping is the same as in DisplayPortSetting2, with a fallback to
            // 9600.
            int nBaudRate;
            // Only the low three bits of the format byte select the baud rate.
            switch (fasDialog.ArrCommFormat[port] & MODE.CM_BAUDRATE)// 0x07
            {
                case (byte)BAUDRATE.B1200: nBaudRate = 1200; break;
                case (byte)BAUDRATE.B2400: nBaudRate = 2400; break;
                case (byte)BAUDRATE.B4800: nBaudRate = 4800; break;
                case (byte)BAUDRATE.B9600: nBaudRate = 9600; break;
                case (byte)BAUDRATE.B19200: nBaudRate = 19200; break;
                case (byte)BAUDRATE.B38400: nBaudRate = 38400; break;
                case (byte)BAUDRATE.B57600: nBaudRate = 57600; break;
                case (byte)BAUDRATE.B115200: nBaudRate = 115200; break;
                default: nBaudRate = 9600; break;
            }

            // Same format as DisplayPortSetting2. Data-link modes keep only the baud rate here.
            string strParam = nBaudRate.ToString();
            // Unlike DisplayPortSetting2, data-link modes here keep just the baud number, for
            // example "9600", without the mode name.
            switch (fasDialog.ArrCommMode[port])
            {
                case MODE.LI:
                    break;

                case MODE.LO:
                    break;

                default:
                    strParam += "-";
                    strParam = strParam + Convert.ToString((fasDialog.ArrCommFormat[port] & MODE.CM_DATA) != 0 ? "8" : "7") + "-";
                    switch (fasDialog.ArrCommFormat[port] & MODE.CM_PARITY)
                    {
                        case MODE.P_NONE:
                            strParam += WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_FAS_NONE");
                            break;

                        case MODE.P_ODD:
                            strParam += WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_ODD");
                            break;

                        case MODE.P_EVEN:
                            strParam += WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_EVEN");
                            break;
                    }

                    strParam += "-";
                    strParam += Convert.ToString((fasDialog.ArrCommFormat[port] & MODE.CM_STOP) != 0 ? "2" : "1");
                    break;
            }

            // A partner row keeps the blank parameter cell left by
            // UpdateRowTextAndStyleForUsedUnusedPort. CellPainting draws the owner's parameters
            // over it.
            if (!bRS485Slave)
            {
                fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Param"].Value = strParam;
            }

            // The device number is written for every row, including a partner, because it is not
            // guarded by bRS485Slave.
            string strString1;
            switch (fasDialog.ArrCommMode[port])
            {
                case MODE.U0:
                case MODE.LI:
                case MODE.RM_MSTR:
                case MODE.AM_MSTR:
                case MODE.TM_MSTR:
                    strString1 = XMLResourceManager.Default.GetMLString("IDS_NOT_NECESSARY");
                    break;

                default:
                    strString1 = Convert.ToString((int)fasDialog.ArrCommDevice[port]);
                    break;
            }

            // Unlike DisplayPortSetting2, there is no FT1A register-name case and no Bluetooth
            // blanking here.
            fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Device_No"].Value = strString1;

            if (!bRS485Slave)
            {
                // Only the partner skips this step. The pattern 0x40 matches none of the three
                // tests and leaves the interface cell unchanged.
                if ((fasDialog.ArrCommSelectInput[port] & 0x60) == 0x20)
                {
                    this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Value = RS485Interface;
                }
                else if ((fasDialog.ArrCommSelectInput[port] & 0x60) == 0x60)
                {
                    this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Value = RS485Interface4Wire;
                }
                else if ((fasDialog.ArrCommSelectInput[port] & 0x60) == 0x00)
                {
                    // Both interface bits clear means RS232C. For example, 0x80 & 0x60 = 0x00.
                    this.fasDialog.DgvPortCommunicationMode.Rows[port].Cells["Col_Interface"].Value = "RS232C";
                }
            }
        }

        /// <summary>
        /// Shows a fixed USB row and clears parameter, input and device cells. The grid must have a
        /// Col_Input column, because it is addressed by name.
        /// </summary>
        public void DisplayPortSettingUSB(int portNo)
        {
            string portText;

            portText = Convert.ToString(portNo + 1);

            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Port"].Value = portText;
            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Mode"].Value = XMLResourceManager.Default.GetMLString("USB_0");
            // Empty strings are written rather than null, so the mode-refresh guard in
            // DisplayPortSettingForCommunicationModule still sees a value on this row.
            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Param"].Value = string.Empty;
            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Input"].Value = string.Empty;
            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Device_No"].Value = string.Empty;
        }

        /// <summary>
        /// Blanks a port the controller does not support. Unlike the USB variant, it leaves
        /// Col_Input untouched, so it also works on grids without that column.
        /// </summary>
        public void DisplayUnsupportedPortSetting(int portNo)
        {
            string portText;

            portText = Convert.ToString(portNo + 1);

            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Port"].Value = portText;
            // The mode cell becomes an empty string, not null, and its lock and colours are left
            // as they were.
            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Mode"].Value = string.Empty;
            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Param"].Value = string.Empty;
            fasDialog.DgvPortCommunicationMode.Rows[portNo].Cells["Col_Device_No"].Value = string.Empty;
        }

        /// <summary>
        /// Locks a row's mode cell and hides the configure button. The array argument is not read,
        /// so null is accepted.
        /// </summary>
        private void DisableDataGridViewRow(string[] commModeUSB, int rowNo)
        {
            // Only the mode and button cells change. Parameter, device and interface cells keep
            // their values, which is why the four-wire code follows this call with
            // UpdateRowTextAndStyleForUsedUnusedPort(false).
            this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[COL_MODE].ReadOnly = true;
            this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[COL_EDIT].Style.BackColor = Color.Silver;
            this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[COL_MODE].Style.BackColor = Color.Silver;
            ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[COL_MODE]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ((DataGridViewButtonCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[COL_EDIT]).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ((DataGridViewButtonCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[COL_EDIT]).Value = string.Empty;
        }

        /// <summary>
        /// Column 5 is editable only on the rows each controller family allows. Read-only rows
        /// still receive their items, so a stored value can be displayed.
        /// </summary>
        private void EnableDisableInterfaceColumn(int rowNo, string[] commModeInterface)
        {
            // The switch is on the controller type alone. The caller picks the item list per row,
            // and this method decides whether the row's combo may be edited.
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A_T16_BRICK_S:
                case EnumPLCTypes.FC6A_DR20K16R4_BRICK_S:
                case EnumPLCTypes.FC6A_D32K3_N40E8_D16R4_BRICK_C:
                    // S bricks and the D32K3 type allow editing on row 0 and on rows from 3
                    // upward. Rows 1 and 2 are locked but keep their items.
                    if (rowNo == 0 || rowNo >= 3)
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).ReadOnly = false;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.White;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.White;
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).Items.AddRange(commModeInterface);
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).ReadOnly = true;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.Silver;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.Silver;
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).Items.AddRange(commModeInterface);
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    }

                    break;
                // N-variant S bricks allow the interface to be chosen on row 0 only.
                case EnumPLCTypes.FC6A_T16_BRICK_S_N:
                case EnumPLCTypes.FC6A_DR20K16R4_BRICK_S_N:
                    // For example, row 3 on an N-variant S brick is locked, even though plain S
                    // bricks allow it.
                    if (rowNo == 0)
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).ReadOnly = false;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.White;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.White;
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).Items.AddRange(commModeInterface);
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).ReadOnly = true;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.Silver;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.Silver;
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).Items.AddRange(commModeInterface);
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    }

                    break;
                case EnumPLCTypes.FC6A_CD2E_BRICK_C:
                case EnumPLCTypes.FC6A_CD3E_BRICK_C:
                case EnumPLCTypes.FC6A_CD2E_BRICK_C_N:
                case EnumPLCTypes.FC6A_CD3E_BRICK_C_N:
                case EnumPLCTypes.FC6A_N40_BRICK_C:
                case EnumPLCTypes.FC6A_N40_BRICK_C_N:
                // The default also covers types not listed: row 0 is locked and rows 3 and up are
                // editable.
                default:
                    // This read-only branch adds no items to row 0, unlike the other locked
                    // branches, so row 0's combo stays empty here.
                    if (rowNo == 0)
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).ReadOnly = true;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.Silver;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.Silver;
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    }
                    else if (rowNo >= 3)
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).ReadOnly = false;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.White;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.White;
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).Items.AddRange(commModeInterface);
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).ReadOnly = true;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.Silver;
                        this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5].Style.BackColor = Color.Silver;
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).Items.AddRange(commModeInterface);
                        ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCommunicationMode.Rows[rowNo].Cells[5]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    }

                    break;
            }
        }
        #endregion GridStyle
        #endregion Programming

        #region CANPortEvent

        /// <summary>
        /// COL_ADDRESS - 2 is index 1, the CAN mode column. Arming RepeatFlag there works as in the
        /// port grid.
        /// </summary>
        internal void dgvPortCanMode_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // CurrentCell is read instead of e, as in the port grid. Exceptions appear as a
                // message box.
                if (this.fasDialog.DgvPortCanMode.CurrentCell.ColumnIndex == COL_ADDRESS - 2)
                {
                    this.fasDialog.RepeatFlag = true;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Handles mode-column arming and the configure button for the CAN row. The button works
        /// only when J1939 is set.
        /// </summary>
        internal void dgvPortCanMode_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored before CurrentCell is
                // read.
                if (e.RowIndex < 0)
                {
                    return;
                }

                // Clicking the mode column arms RepeatFlag. The drop-down then resets it, so one
                // selection raises one event.
                if (this.fasDialog.DgvPortCanMode.CurrentCell.ColumnIndex == COL_ADDRESS - 2)
                {
                    this.fasDialog.RepeatFlag = true;
                }
                else if (this.fasDialog.DgvPortCanMode.CurrentCell.ColumnIndex == COL_ADDRESS - 1
                    && GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) && this.IsJ1939Set())
                {
                    // The configure event is raised with the CAN grid as the sender, so
                    // subscribers can tell the grids apart by sender.
                    this.OnGridConfigureButtonClickEvent.Invoke(sender, e);
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        internal void dgvPortCanMode_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Mirrors the port grid's Enter handling, except that the button column raises the event
        /// only when J1939 is set.
        /// </summary>
        internal void dgvPortCanMode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Row and column are captured before any event is raised, for the reselection
                // below.
                int row = this.fasDialog.DgvPortCanMode.CurrentCell.RowIndex;
                int col = this.fasDialog.DgvPortCanMode.CurrentCell.ColumnIndex;

                // 13 is Enter. On the button column it opens the configuration; on other columns
                // except mode it confirms the dialog.
                if (e.KeyValue == 13)//ENTER
                {
                    switch (this.fasDialog.DgvPortCanMode.CurrentCell.ColumnIndex)
                    {
                        // Enter in the CAN mode column does nothing here.
                        case COL_ADDRESS - 2:
                            break;

                        case COL_ADDRESS - 1:
                            if (this.IsJ1939Set())
                            {
                                this.OnGridConfigureButtonClickEvent.Invoke(sender, e);
                            }

                            // The button cell is reselected even when J1939 is not set and no
                            // event was raised.
                            this.fasDialog.DgvPortCanMode[col, row].Selected = true;
                            break;

                        default:
                            // Enter on the port, address, name or baud-rate columns confirms the
                            // dialog.
                            this.fasDialog.btnDialogOK_Click(sender, e);
                            break;
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Only the CAN mode column gets the DropDown hook, so a CAN mode selection goes through
        /// the same RepeatFlag and selection event as the port grid.
        /// </summary>
        private void dgvPortCanMode_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The column index 1 is read from CurrentCell, and the cast assumes that column's
            // editor is a ComboBox.
            if (this.fasDialog.DgvPortCanMode.CurrentCell.ColumnIndex == COL_ADDRESS - 2)
            {
                ((ComboBox)e.Control).DropDown += new System.EventHandler(BaseCommunicationGridDialog_DropDown);
            }
        }

        #region Programming

        /// <summary>
        /// Styles the CAN rows created by InitialiseCommPortGrid and gives each row the unused and
        /// J1939 items. DisplayCanSetting later sets the real values.
        /// </summary>
        private void SetCanModeGridColumns()
        {
            // Column 0 is the port column, centred like the port grid.
            this.fasDialog.DgvPortCanMode.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Users cannot resize CAN columns. DisplayCanSetting sets the button column width in
            // code.
            for (int i = 0, n = this.fasDialog.DgvPortCanMode.Columns.Count; i < n; i++)
            {
                this.fasDialog.DgvPortCanMode.Columns[i].Resizable = DataGridViewTriState.False;
            }

            // Each CAN row starts unused, with a hidden button and grey data cells.
            for (int i = 0; i < this.fasDialog.DgvPortCanMode.Rows.Count; i++)
            {
                // The port is written 1-based as an int. DisplayCanSetting overwrites it with the
                // same number as a string.
                this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS - 3].Value = i + 1;
                // The mode starts as unused, which is item 0 of canModes.
                this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS - 2].Value = this.canModes[0];
                this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS + 1].Value = string.Empty;
                this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS].Value = string.Empty;
                this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS + 2].Value = string.Empty;

                this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS - 3].Style.BackColor = Color.Silver;
                // A grey, flat button cell with empty text looks hidden until DisplayCanSetting
                // finds J1939 set.
                this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS - 1].Style.BackColor = Color.Silver;
                this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS + 1].Style.BackColor = Color.Silver;
                this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS].Style.BackColor = Color.Silver;
                this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS + 2].Style.BackColor = Color.Silver;

                ((DataGridViewComboBoxCell)this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS - 2]).Items.Clear();
                ((DataGridViewButtonCell)this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS - 1]).FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                ((DataGridViewButtonCell)this.fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS - 1]).Value = string.Empty;

                (fasDialog.DgvPortCanMode.Rows[i].Cells[COL_ADDRESS - 2] as DataGridViewComboBoxCell).Items.AddRange(this.canModes);

                // The CAN row grows from 21 to 26 pixels. With one row and a 23-pixel header, the
                // grid height becomes 26 + 23 + 2 = 51.
                this.fasDialog.DgvPortCanMode.AllowUserToResizeRows = true;
                this.fasDialog.DgvPortCanMode.Rows[i].Height = this.fasDialog.DgvPortCanMode.Rows[i].Height + 5;
                this.fasDialog.DgvPortCanMode.Height = this.fasDialog.DgvPortCanMode.Rows.Count * (this.fasDialog.DgvPortCanMode.Rows[i].Height) + this.fasDialog.DgvPortCanMode.ColumnHeadersHeight + 2;
            }
        }

        /// <summary>
        /// Display Can Setting.
        /// </summary>
        /// <param name="portNo">portNo.</param>
        /// <param name="canPort">canPort.</param>
        public void DisplayCanSetting(int portNo, ICanPort canPort)
        {
            // The mode and button state depend only on CanSetting, not on canPort, so a set J1939
            // flag with a null canPort shows the J1939 mode with empty data cells.
            string portText = Convert.ToString(portNo + 1);
            this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS - 3].Value = portText;

            // The J1939 state shows a white, standard-style button with the configure label, which
            // CellClick and Enter then accept.
            if (this.IsJ1939Set())
            {
                this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS - 2].Value = this.canModes[1];

                ((DataGridViewButtonCell)this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS - 1]).Style.BackColor = Color.White;
                ((DataGridViewButtonCell)this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS - 1]).Value = this.xmlResourceManager.GetMLString("CONFIGURE_0"); //"設定"
                ((DataGridViewButtonCell)this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS - 1]).FlatStyle = FlatStyle.Standard;
            }
            else
            {
                // Otherwise the mode is unused and the button is hidden again, as in
                // SetCanModeGridColumns.
                this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS - 2].Value = this.canModes[0];

                ((DataGridViewButtonCell)this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS - 1]).Style.BackColor = Color.Silver;
                ((DataGridViewButtonCell)this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS - 1]).Value = string.Empty;
                ((DataGridViewButtonCell)this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS - 1]).FlatStyle = FlatStyle.Flat;
            }

            if (null != canPort)
            {
                // With a port present, the button column sizes to its contents. Without one, it is
                // reset to the width of the same column in the port grid.
                this.fasDialog.DgvPortCanMode.Columns[COL_ADDRESS - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS + 1].Value = canPort.DeviceName;
                this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS].Value = canPort.Address;
                // The baud-rate text is not stored on canPort. It is computed by ObjFAS from the
                // dialog's ladder and the port.
                this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS + 2].Value = this.fasDialog.ObjFAS.GetConnectionCanBaudRate(this.fasDialog.Ladder, canPort);
            }
            else
            {
                // Without a port, auto-sizing is turned off so the width copied from the port grid
                // takes effect.
                this.fasDialog.DgvPortCanMode.Columns[COL_ADDRESS - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                // COL_ADDRESS - 1 is index 2, which is COL_EDIT in the port grid, so the CAN
                // button column matches the port grid's button column.
                this.fasDialog.DgvPortCanMode.Columns[COL_ADDRESS - 1].Width = this.fasDialog.DgvPortCommunicationMode.Columns[COL_ADDRESS - 1].Width;


                this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS + 1].Value = string.Empty;
                this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS].Value = string.Empty;
                this.fasDialog.DgvPortCanMode.Rows[portNo].Cells[COL_ADDRESS + 2].Value = string.Empty;
            }
            // The final width is always copied from the port grid, so the two grids line up.
            this.fasDialog.DgvPortCanMode.Columns[COL_ADDRESS - 1].Width = this.fasDialog.DgvPortCommunicationMode.Columns[COL_ADDRESS - 1].Width;
        }

        /// <summary>
        /// J1939 counts as set only when CanSetting shifted right by four equals exactly 1. For
        /// example, 0x10 and 0x1F are set, while 0x00 and 0x20 are not.
        /// </summary>
        private bool IsJ1939Set()
        {
            return (this.fasDialog.CanSetting >> 4) == 1;
        }
        #endregion Programming
        #endregion CANPortEvent

        #region Bluetooth

        /// <summary>
        /// Get Bluetooth settings from FAS instance.
        /// Store it into the temporary variable.
        /// </summary>
        public void GetBluetoothSettingsFromFAS()
        {
            // Bluetooth settings exist only on brick types. The temporary array holds three
            // entries that are read one by one from the FAS object.
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
            {
                // The cast requires ObjFAS to be an FAS_FC6A instance on every brick type that
                // reaches this line.
                FAS_FC6A objFAS = (FAS_FC6A)this.fasDialog.ObjFAS;
                for (int i = 0; i < tmpBluetoothSettings.Length; ++i)
                {
                    // Fills entries 0 to 2 by index. DisplayPortSetting2 reads only entries 0 and
                    // 1, for ports 1 and 2.
                    tmpBluetoothSettings[i] = objFAS.GetBluetoothSettings(i);
                }
            }
        }

        /// <summary>
        /// Set Bluetooth settings from variable to FAS instance.
        /// </summary>
        public void SetBluetoothSettingsToFAS()
        {
            // Writes all three temporary entries back, including any not edited in this dialog.
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
            {
                // Uses the same cast as GetBluetoothSettingsFromFAS, so the same type requirement
                // applies.
                FAS_FC6A objFAS = (FAS_FC6A)this.fasDialog.ObjFAS;
                for (int i = 0; i < tmpBluetoothSettings.Length; ++i)
                {
                    // Writes each entry back by the index it was read from, so entries stay in
                    // their slots through the round trip.
                    objFAS.SetBluetoothSettings(i, tmpBluetoothSettings[i]);
                }
            }
        }

        #endregion Bluetooth
    }
}
