/*
 * Edits the Bluetooth settings of one cartridge slot in a modal dialog: the caller fills the
 * public properties, shows the form and reads the properties back after OK. The control register
 * and control relay boxes accept either a tag name or an allocation number. Both are resolved
 * through symbol table -1, checked as spans of 19 data registers and 3 relays, and their address
 * ranges are redrawn into labels on every text change. btnOK_Click runs the checks in a fixed
 * order and keeps the form open at the first failure; when all pass, it rewrites both boxes as
 * allocation numbers. The remote device list and device allocation sub-dialogs report accepted
 * changes through NotificationUpdatingBluetoothSettings, so the caller must assign that delegate
 * before either button is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    public partial class BluetoothCommunicationCartridgeSettingsDialog : Form
    {
        #region Fields
        /// <summary>
        /// The constructor replaces this default with the provider it is given; every symbol-table
        /// lookup in the class goes through whichever provider is held here.
        /// </summary>
        ITagProvider tagManager = new TagProvider();
        private ILadder ladder;
        /// <summary>
        /// Passed to every GetSymbolTable call in this class and never changed here, so all lookups
        /// name the same table id.
        /// </summary>
        int symbolTableID = -1;
        /// <summary>
        /// Holds the first address that failed a check in either SetDeviceAddressLabel overload;
        /// later failures keep the earlier value until UpdateDeviceAddressLabel clears it.
        /// </summary>
        private string ErrorDeviceAddress = String.Empty;
        /// <summary>
        /// Zero-based: titles and descriptions show slotIndex + 1, while the remote device list and
        /// ladder lookups use the value unchanged.
        /// </summary>
        private int slotIndex;
		#endregion

        #region Delegates
        /// <summary>
        /// Invoked after the Device Allocation or Remote Bluetooth Device List dialog closes with
        /// OK; both handlers throw NotImplementedException when it is null at that moment.
        /// </summary>
        public Action NotificationUpdatingBluetoothSettings;
        #endregion

        #region Constructors
        public BluetoothCommunicationCartridgeSettingsDialog(int slotIndex, ITagProvider tagManager, ILadder ladder)
        {
            InitializeComponent();
            // Must come after InitializeComponent, because the two tag text boxes do not exist
            // before it runs.
            this.txtControlRelay.SetCtrlAutoCompListAdd(this);
            this.txtControlRegister.SetCtrlAutoCompListAdd(this);
            this.ladder = ladder;
            this.tagManager = tagManager;
            this.slotIndex = slotIndex;
            // The title is assigned after this call, so the slot-specific title is the one that
            // remains.
            MultiLanguage.Default.UpdateStrings(this);
            // Example: slotIndex 0 formats the title as "... (Slot 1)".
            Text = String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_COMFIGURATION_DIALOG_TITLE_0", "Bluetooth Communication Cartridge Configuration (Slot {0})"), slotIndex + 1);
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Checks run as device name, PIN, remote device list, control register, then control
        /// relay. Each failure shows a message, focuses the offending box where there is one, and
        /// sets DialogResult to None, which keeps the form open even though btnOK carries
        /// DialogResult.OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
			// Fetched once and used both to turn tag names into allocation numbers during the
			// checks and in the final rewrite of the two boxes.
			ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);

			if (String.IsNullOrEmpty(txtBluetoothDeviceNameSetting.Text))
			{
				MessageBox.Show(
					XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_ERROR_ENTER_DEVICENAME", "Enter the Bluetooth Device Name."),
					XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
				txtBluetoothDeviceNameSetting.Focus();
				this.DialogResult = DialogResult.None;
				return;
			}

			// An empty PIN is an error only while PIN pairing is selected; the Open and SSP
			// choices need no PIN.
			if (rdoPINCode.Checked && String.IsNullOrEmpty(txtPINCode.Text))
			{
				MessageBox.Show(
					XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_ERROR_ENTER_PINCODE", "Enter the PIN Code."),
					XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				txtPINCode.Focus();
				this.DialogResult = DialogResult.None;
				return;
			}

			// Reads the list held by the ladder for this slot, so devices added through the Remote
			// Bluetooth Device List button before OK are counted here.
			if (this.chkSwitchingByRemoteBoluetoothDevice.Checked && ladder.RemoteBluetoothDeviceList.GetRemoteBluetoothDeviceList(this.slotIndex).Count == 0)
			{
				MessageBox.Show(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_ERROR_NODEVICE_INLIST", "Specify at least one remote bluetooth device in Remote Bluetooth Device List if you want to switch the mode depending on the connected Remote Bluetooth Device."),
					XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
				this.DialogResult = DialogResult.None;
				return;
			}

            #region ControlRegister
            #region NullCheck
            if (String.IsNullOrEmpty(this.txtControlRegister.Text))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_OPERAND_NOT_ASSIGNED", "Device is not assigned."),
                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtControlRegister.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            #endregion
            #region ValidAllocationNumber
            // Text that is already an allocation number is used as it is; any other text is looked
            // up as a tag name, and a name the table cannot resolve gives an empty result, caught
            // by the next check.
            string allocationNumber = (GlobalFunctions.IsValidAllocationNumber(this.txtControlRegister.Text)) ? this.txtControlRegister.Text : symbolTable.GetAllocationNumber(this.txtControlRegister.Text);
            if (String.IsNullOrEmpty(allocationNumber))
            {
                MessageBox.Show(
                    XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.").Replace("%s", this.txtControlRegister.Text),
                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtControlRegister.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            #endregion
            #region CheckValidAllocationNumber
            bool validdeviceaddress = true;
            // 19 is the span of consecutive registers the cartridge uses from this address, the
            // same offsets 0 to 18 that btnDeviceAllocation_Click describes.
            if (TagValidator.Instance.OperandRangeCheck(allocationNumber, EnumDataTypes.NoDataType, 19) == false)
            {
                validdeviceaddress = false;
            }
            else
            {
                if (GlobalFunctions.IsValidAllocationNumber(allocationNumber) == false)
                {
                    validdeviceaddress = false;
                }
                else
                {
                    EnumOperandTypes EnumOperandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
                    // Only data registers, plain or BCD, are accepted as the control register; any
                    // other operand type is reported with the same message as an out-of-range
                    // address.
                    if (EnumOperandType != EnumOperandTypes.DataRegister && EnumOperandType != EnumOperandTypes.DataRegisterBCD)
                    {
                        validdeviceaddress = false;
                    }
                }
            }
            if (validdeviceaddress == false)
            {
                MessageBox.Show(
                    XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.").Replace("%s", allocationNumber),
                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtControlRegister.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            #endregion
            #endregion

            #region ControlRelay
            #region NullCheck
            if (String.IsNullOrEmpty(this.txtControlRelay.Text))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_OPERAND_NOT_ASSIGNED", "Device is not assigned."),
                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtControlRelay.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            #endregion
            #region ValidAllocationNumber
            // Resolved the same way as the control register, but an unresolvable tag name here is
            // reported with the IDS_INSTRUCTION_ALLOCATION_NUMBER message.
            allocationNumber = (GlobalFunctions.IsValidAllocationNumber(this.txtControlRelay.Text)) ? this.txtControlRelay.Text : symbolTable.GetAllocationNumber(this.txtControlRelay.Text);
            if (String.IsNullOrEmpty(allocationNumber))
            {
                MessageBox.Show(
                    XMLResourceManager.Default.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "'%s' has an invalid device address.").Replace("%s", this.txtControlRelay.Text),
                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtControlRelay.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            #endregion
            #region CheckValidAllocationNumber
            validdeviceaddress = true;
            // Three relays: connection status, connection trigger and disconnection trigger at
            // offsets 0, 1 and 2.
            if (TagValidator.Instance.OperandRangeCheck(allocationNumber, EnumDataTypes.NoDataType, 3) == false)
            {
                validdeviceaddress = false;
            }
            else
            {
                if (GlobalFunctions.IsValidAllocationNumber(allocationNumber) == false)
                {
                    validdeviceaddress = false;
                }
                else
                {
                    EnumOperandTypes EnumOperandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
                    // Only relay operands are accepted as the control relay.
                    if (EnumOperandType != EnumOperandTypes.Relay)
                    {
                        validdeviceaddress = false;
                    }
                }
            }
            if (validdeviceaddress == false)
            {
                MessageBox.Show(
                    XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Device address '%s' is not valid for the selected PLC.").Replace("%s", allocationNumber),
                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtControlRelay.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            #endregion
            #endregion

            // Reached only when every check passed. Replacing tag names with allocation numbers
            // means ControlRegisterStatus, ControlRelay and the offset properties read addresses
            // once the dialog closes; each assignment also raises TextChanged and redraws the
            // range labels.
            this.txtControlRegister.Text = (GlobalFunctions.IsValidAllocationNumber(this.txtControlRegister.Text)) ? this.txtControlRegister.Text : symbolTable.GetAllocationNumber(this.txtControlRegister.Text);
            this.txtControlRelay.Text = (GlobalFunctions.IsValidAllocationNumber(this.txtControlRelay.Text)) ? this.txtControlRelay.Text : symbolTable.GetAllocationNumber(this.txtControlRelay.Text);
        }
        /// <summary>
        /// Lets through hex letters A to F, top-row and keypad digits, and the Left and Right
        /// arrows; every other key is suppressed. Letters G to Z are therefore blocked even though
        /// the mask's A positions would accept them.
        /// </summary>
        private void txtMACAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue >= (int)Keys.A &&
                e.KeyValue <= (int)Keys.F) ||
                (e.KeyValue >= (int)Keys.D0 &&
                 e.KeyValue <= (int)Keys.D9) ||
                (e.KeyValue >= (int)Keys.NumPad0 &&
                 e.KeyValue <= (int)Keys.NumPad9) ||
                e.KeyValue == (int)Keys.Left ||
                e.KeyValue == (int)Keys.Right)
            {
                e.SuppressKeyPress = false;
            }
            else
            {
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// The list button is usable only while mode switching by remote device is on; btnOK_Click
        /// then also requires that list to be non-empty.
        /// </summary>
        private void chkSwitchingByRemoteBoluetoothDevice_CheckedChanged(object sender, EventArgs e)
        {
            btnRemoteBluetoothDeviceList.Enabled = chkSwitchingByRemoteBoluetoothDevice.Checked;
        }
        /// <summary>
        /// The PIN box is editable only while PIN pairing is the selected radio.
        /// </summary>
        private void rdoPINCode_CheckedChanged(object sender, EventArgs e)
        {
            txtPINCode.Enabled = rdoPINCode.Checked;
        }
        /// <summary>
        /// Opens the tag picker; a chosen symbol's name replaces the box text, which raises
        /// TextChanged and redraws the register labels. A null symbol leaves the text unchanged.
        /// </summary>
        private void btnControlRegister_Click(object sender, EventArgs e)
        {
            TagNameEditor tagNameEditor = new TagNameEditor(this.tagManager, -1);
            tagNameEditor.selectedTag += new SelectedTag(delegate(ISymbol symbol, int symbolID)
                {
                    if (symbol == null)
                    {
                        return;
                    }
                    this.txtControlRegister.Text = symbol.GetTagName(false);
                });

            tagNameEditor.ShowDialog(this);
        }
        /// <summary>
        /// Same flow as the control register picker, writing into the relay box and so redrawing
        /// the relay and trigger labels.
        /// </summary>
        private void btnControlRelay_Click(object sender, EventArgs e)
        {
            TagNameEditor tagNameEditor = new TagNameEditor(this.tagManager, -1);
            tagNameEditor.selectedTag += new SelectedTag(delegate(ISymbol symbol, int symbolID)
                {
                    if (symbol == null)
                    {
                        return;
                    }

                    this.txtControlRelay.Text = symbol.GetTagName(false);
                });
            tagNameEditor.ShowDialog(this);
        }
        private void txtControlRegister_TextChanged(object sender, EventArgs e)
        {
            ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);
            string allocationNumber = (GlobalFunctions.IsValidAllocationNumber(txtControlRegister.Text)) ? txtControlRegister.Text : symbolTable.GetAllocationNumber(txtControlRegister.Text);

            // Redraws the control register and data register range labels on every edit, so they
            // are hidden while the text does not form a valid 19-register span.
            SetAllControlRegister();
        }
        private void txtControlRelay_TextChanged(object sender, EventArgs e)
        {
            ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);
            string allocationNumber = (GlobalFunctions.IsValidAllocationNumber(txtControlRelay.Text)) ? txtControlRelay.Text : symbolTable.GetAllocationNumber(txtControlRelay.Text);

            // Redraws the relay range and both trigger labels on every edit.
            SetAllControlRelayRange();
        }
        /// <summary>
        /// Builds address-to-description maps for the cartridge's registers and relays and opens
        /// the allocation dialog with them. A box whose text fails resolution, the range check or
        /// the operand type check leaves its map empty, and the dialog opens anyway.
        /// </summary>
        private void btnDeviceAllocation_Click(object sender, EventArgs e)
        {
            ISymbolTable symbolTable = this.tagManager.GetSymbolTable(symbolTableID);

            Dictionary<string, string> dataregisterallocation = new Dictionary<string, string>();
            Dictionary<string, string> relayallocation = new Dictionary<string, string>();

            #region ControlRegister
            string allocationNumber = (GlobalFunctions.IsValidAllocationNumber(txtControlRegister.Text)) ? txtControlRegister.Text : symbolTable.GetAllocationNumber(txtControlRegister.Text);
            if (!String.IsNullOrEmpty(allocationNumber) &&
                TagValidator.Instance.OperandRangeCheck(allocationNumber, EnumDataTypes.NoDataType, 19) == true &&
                GlobalFunctions.IsValidAllocationNumber(allocationNumber) == true)
            {
                EnumOperandTypes EnumOperandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
                if (EnumOperandType == EnumOperandTypes.DataRegister || EnumOperandType == EnumOperandTypes.DataRegisterBCD)
                {
                    // For a base address N: N holds status, N+1 to N+6 the six parts of the
                    // cartridge's own MAC address, N+7 to N+12 the target device MAC address, and
                    // N+13 to N+18 are reserved, 19 entries in all.
                    dataregisterallocation.Add(allocationNumber, String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_SLOTSTATUS", "Bluetooth Cartridge (Slot {0}) Status"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 1), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_SLOTMACADDRESS1", "Bluetooth Cartridge (Slot {0}) MAC Address 1/6"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 2), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_SLOTMACADDRESS2", "Bluetooth Cartridge (Slot {0}) MAC Address 2/6"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 3), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_SLOTMACADDRESS3", "Bluetooth Cartridge (Slot {0}) MAC Address 3/6"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 4), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_SLOTMACADDRESS4", "Bluetooth Cartridge (Slot {0}) MAC Address 4/6"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 5), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_SLOTMACADDRESS5", "Bluetooth Cartridge (Slot {0}) MAC Address 5/6"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 6), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_SLOTMACADDRESS6", "Bluetooth Cartridge (Slot {0}) MAC Address 6/6"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 7), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_TRIGGERMACADDRESS1", "Bluetooth Cartridge (Slot {0}) Target Device MAC Address 1/6"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 8), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_TRIGGERMACADDRESS2", "Bluetooth Cartridge (Slot {0}) Target Device MAC Address 2/6"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 9), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_TRIGGERMACADDRESS3", "Bluetooth Cartridge (Slot {0}) Target Device MAC Address 3/6"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 10), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_TRIGGERMACADDRESS4", "Bluetooth Cartridge (Slot {0}) Target Device MAC Address 4/6"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 11), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_TRIGGERMACADDRESS5", "Bluetooth Cartridge (Slot {0}) Target Device MAC Address 5/6"), slotIndex + 1));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 12), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_TRIGGERMACADDRESS6", "Bluetooth Cartridge (Slot {0}) Target Device MAC Address 6/6"), slotIndex + 1));
                    // The reserved descriptions have no slot placeholder, so String.Format returns
                    // them unchanged.
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 13), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_RESERVED", "Reserved")));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 14), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_RESERVED", "Reserved")));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 15), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_RESERVED", "Reserved")));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 16), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_RESERVED", "Reserved")));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 17), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_RESERVED", "Reserved")));
                    dataregisterallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 18), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_RESERVED", "Reserved")));
                }
            }
            #endregion
            #region ControlRelay
            allocationNumber = (GlobalFunctions.IsValidAllocationNumber(txtControlRelay.Text)) ? txtControlRelay.Text : symbolTable.GetAllocationNumber(txtControlRelay.Text);
            if (!String.IsNullOrEmpty(allocationNumber) &&
                TagValidator.Instance.OperandRangeCheck(allocationNumber, EnumDataTypes.NoDataType, 3) == true &&
                GlobalFunctions.IsValidAllocationNumber(allocationNumber) == true)
            {
                EnumOperandTypes EnumOperandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
                if (EnumOperandType == EnumOperandTypes.Relay)
                {
                    // Relay N is the connection status, N+1 the connection trigger and N+2 the
                    // disconnection trigger.
                    relayallocation.Add(allocationNumber, String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_SLOTCONNECTIONSTATUS", "Bluetooth Cartridge (Slot {0}) Connection Status"), slotIndex + 1));
                    relayallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 1), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_SLOTCONNECTIONTRIGGER", "Bluetooth Cartridge (Slot {0}) Connection Trigger"), slotIndex + 1));
                    relayallocation.Add(GlobalFunctions.IncrementOperand(allocationNumber, 2), String.Format(XMLResourceManager.Default.GetMLString("BLUETOOTH_COMMUNICATION_CARTRIDGE_SLOTDISCONNECTIONTRIGGER", "Bluetooth Cartridge (Slot {0}) Disconnection Trigger"), slotIndex + 1));
                }
            }
            #endregion
            // The using block disposes the allocation dialog; only an OK result notifies the
            // caller.
            using (global::DialogManager.DataRegisterAllocation dialog = new global::DialogManager.DataRegisterAllocation(1409, symbolTable, dataregisterallocation, relayallocation))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    if (this.NotificationUpdatingBluetoothSettings == null)
                    {
                        throw new NotImplementedException("Bluetooth configuration updates cannot be notified to the caller.");
                    }

                    this.NotificationUpdatingBluetoothSettings();
                }
            }
        }
        private void btnRemoteBluetoothDeviceList_Click(object sender, EventArgs e)
        {
            // Changes made here go into the ladder's list for this slot, which btnOK_Click reads
            // when mode switching is on.
            using (RemoteBluetoothDeviceList dialog = new RemoteBluetoothDeviceList(this.slotIndex, this.ladder))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    if (this.NotificationUpdatingBluetoothSettings == null)
                    {
                        throw new NotImplementedException("Bluetooth configuration updates cannot be notified to the caller.");
                    }

                    this.NotificationUpdatingBluetoothSettings();
                }
            }
        }
        private void chkStartingConnectionFromPLC_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment first enables or disables the whole PLC-connection group
            // together with the checkbox.
            lblConnectionTrigger.Enabled =
            lblConnectionTriggerDevice.Enabled =
            lblDisconnectionTrigger.Enabled =
            lblDisconnectionTriggerDevice.Enabled =
            lblMacAddressOfRemoteBluetoothDevice.Enabled =
            rdoConstant.Enabled =
            rdoDataRegister.Enabled =
            lblDataRegisterRange.Enabled =
            txtMACAddress.Enabled = chkStartingConnectionFromPLC.Checked;

            // When enabled, the MAC box and the data register range label are then narrowed to
            // their own radio. Example: checked with Data Register selected leaves txtMACAddress
            // disabled and lblDataRegisterRange enabled.
            if (chkStartingConnectionFromPLC.Checked)
            {
                txtMACAddress.Enabled = rdoConstant.Checked;
                lblDataRegisterRange.Enabled = rdoDataRegister.Checked;
            }
        }
        private void rdoConstant_CheckedChanged(object sender, EventArgs e)
        {
            // Only the MAC box follows the Constant radio; the data register label is handled by
            // rdoDataRegister_CheckedChanged.
            txtMACAddress.Enabled = rdoConstant.Checked;
        }
        /// <summary>
        /// Runs after the caller has assigned the properties. Where the name derived by
        /// ProcessTagName is found in the symbol table, the box shows that name instead of its
        /// current text; the labels are then drawn once for the loaded values.
        /// </summary>
        private void BluetoothCommunicationCartridgeSettingsDialog_Load(object sender, EventArgs e)
        {
            ISymbolTable symboleTable = this.tagManager.GetSymbolTable(this.symbolTableID);

            string tagName = HelperFunctions.ProcessTagName(symboleTable, this.txtControlRegister.Text);
            if (this.tagManager.GetSymbolTable(symbolTableID).Find(tagName) != null)
            {
                this.txtControlRegister.Text = tagName;
            }

            tagName = HelperFunctions.ProcessTagName(symboleTable, this.txtControlRelay.Text);
            if (this.tagManager.GetSymbolTable(symbolTableID).Find(tagName) != null)
            {
                this.txtControlRelay.Text = tagName;
            }
            UpdateDeviceLabel();
        }
        private void rdoDataRegister_CheckedChanged(object sender, EventArgs e)
        {
            lblDataRegisterRange.Enabled = rdoDataRegister.Checked;
        }
        private void BluetoothCommunicationCartridgeSettingsDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens the WindLDR help at a fixed topic; ProcessCmdKey routes F1 here too.
            GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, 908);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 is consumed by returning true; the handler ignores its sender and arguments, so
            // nulls are passed.
            if (keyData == Keys.F1)
            {
                BluetoothCommunicationCartridgeSettingsDialog_HelpButtonClicked(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Shared by the device name and PIN boxes. The handler detaches itself while
        /// RemoveNonASCII edits the text so that edit does not re-enter it, then reattaches. The
        /// cast works because TextBoxX derives from TextBox.
        /// </summary>
        private void ASCIIOnly_TextChanged(object sender, EventArgs e)
        {
            TextBox control = (TextBox)sender;
            control.TextChanged -= ASCIIOnly_TextChanged;
            HelperFunctions.RemoveNonASCII(control);
            control.TextChanged += ASCIIOnly_TextChanged;
        }
        #endregion

        #region Properties
        public string BluetoothDeviceNameSetting
        {
            get { return txtBluetoothDeviceNameSetting.Text; }
            set { txtBluetoothDeviceNameSetting.Text = value; }
        }
        public bool MaintenanceProtocol
        {
            get { return rdoMaintenanceProtocol.Checked; }
            set { rdoMaintenanceProtocol.Checked = value; }
        }
        public bool UserProtocol
        {
            get { return rdoUserProtocol.Checked; }
            set { rdoUserProtocol.Checked = value; }
        }
        public bool SwitchingByRemoteBluetoothDevice
        {
            get { return chkSwitchingByRemoteBoluetoothDevice.Checked; }
            set { chkSwitchingByRemoteBoluetoothDevice.Checked = value; }
        }
        /// <summary>
        /// The getter returns the PIN only while PIN pairing is selected and an empty string
        /// otherwise. The setter always selects PIN pairing before writing the text, so assigning
        /// it can override a pairing choice set earlier.
        /// </summary>
        public string PINCode
        {
            get
            {
                if (rdoPINCode.Checked)
                {
                    return txtPINCode.Text;
                }
                return String.Empty;
            }
            set
            {
                rdoPINCode.Checked = true;
                txtPINCode.Text = value;
            }
        }
        public bool SSPJustWorks
        {
            get { return rdoSSPJustWorks.Checked; }
            set { rdoSSPJustWorks.Checked = value; }
        }
        public bool SSPKeyboard
        {
            get { return rdoSSPKeyboard.Checked; }
            set { rdoSSPKeyboard.Checked = value; }
        }
        public bool Open
        {
            get { return rdoOpen.Checked; }
            set { rdoOpen.Checked = value; }
        }
        /// <summary>
        /// Write-only; the same text is read back through ControlRegisterStatus. Before OK it may
        /// be a tag name, after OK it is an allocation number.
        /// </summary>
        public string ControlRegister
        {
            set { txtControlRegister.Text = value; }
        }
        public string ControlRegisterStatus
        {
            get { return txtControlRegister.Text; }
        }
        /// <summary>
        /// Offsets 1, 7 and 13 from the control register text, computed by IncrementOperand on
        /// whatever the box holds, so a read before btnOK_Click has rewritten a tag name works on
        /// the name.
        /// </summary>
        public string ControlRegisterOwnMACAddress
        {
            get { return GlobalFunctions.IncrementOperand(txtControlRegister.Text, 1); }
        }
        public string ControlRegisterConnectedDeviceMasAddress
        {
            get { return GlobalFunctions.IncrementOperand(txtControlRegister.Text, 7); }
        }
        public string ControlRegisterConnectRemoteMACAddress
        {
            get { return GlobalFunctions.IncrementOperand(txtControlRegister.Text, 13); }
        }
        public string ControlRelay
        {
            get { return txtControlRelay.Text; }
            set { txtControlRelay.Text = value; }
        }
        public bool StartingConnectionFromPLC
        {
            get { return chkStartingConnectionFromPLC.Checked; }
            set { chkStartingConnectionFromPLC.Checked = value; }
        }
        public string ConnectionTrigger
        {
            // Offsets 1 and 2 from the control relay text, the same relays labelled as the
            // connection and disconnection triggers in the allocation dialog.
            get { return GlobalFunctions.IncrementOperand(txtControlRelay.Text, 1); }
        }
        public string DisconnectionTrigger
        {
            get { return GlobalFunctions.IncrementOperand(txtControlRelay.Text, 2); }
        }
        public bool ValidMacAddress
        {
            // Maps to the Constant radio, the choice that enables the MAC address box.
            get { return rdoConstant.Checked; }
            set { rdoConstant.Checked = value; }
        }
        public bool ValidDataRegister
        {
            get { return rdoDataRegister.Checked; }
            set { rdoDataRegister.Checked = value; }
        }
        /// <summary>
        /// The getter returns the box text only when connecting from the PLC with Constant
        /// selected; given the designer's mask format, that text includes the colons and any
        /// unfilled '0' prompt characters. The setter writes the text regardless of either
        /// selection.
        /// </summary>
        public string MacAddress
        {
            get
            {
                if (chkStartingConnectionFromPLC.Checked && rdoConstant.Checked)
                {
                    return txtMACAddress.Text;
                }
                return String.Empty;
            }
            set
            {
                txtMACAddress.Text = value;
            }
        }
        /// <summary>
        /// Returns the address 13 above the control register text, and only when connecting from
        /// the PLC with Data Register selected; otherwise an empty string.
        /// </summary>
        public string DataRegister
        {
            get 
            {
                if (chkStartingConnectionFromPLC.Checked && rdoDataRegister.Checked)
                {
                    return GlobalFunctions.IncrementOperand(txtControlRegister.Text, 13);
                }
                return String.Empty;
            }
        }

        #endregion
        #region Methods
        private void UpdateDeviceAddressLabel()
        {
            // Clearing lets the next failing address be recorded by SetDeviceAddressLabel.
            this.ErrorDeviceAddress = String.Empty;
        }
        private void UpdateDeviceLabel()
        {
            // Both label sets are redrawn independently, so a bad register entry does not hide the
            // relay labels.
            SetAllControlRegister();

            SetAllControlRelayRange();
        }
        /// <summary>
        /// The first call, with a null label, only checks the full 19-register span. If it passes,
        /// the labels are filled: for base N, lblControlRegisterRange shows "N - N+18" and
        /// lblDataRegisterRange shows "N+7 - N+12" from range 5. If it fails, both labels are
        /// hidden.
        /// </summary>
        private void SetAllControlRegister()
        {
            if (SetDeviceAddressLabel(null, txtControlRegister.Text, 18))
            {
                lblControlRegisterRange.Visible = SetDeviceAddressLabel(lblControlRegisterRange, txtControlRegister.Text, 18);
                lblDataRegisterRange.Visible = SetDeviceAddressLabel(lblDataRegisterRange, GlobalFunctions.IncrementOperand(txtControlRegister.Text, 7), 5);
            }
            else
            {
                lblControlRegisterRange.Visible = false;
                lblDataRegisterRange.Visible = false;
            }
        }
        private void SetAllControlRelayRange()
        {
            // Checks the 3-relay span first. On success the range label shows "N - N+2", and the
            // trigger labels show N+1 and N+2 after the per-PLC check of the two-argument
            // overload; on failure all three are hidden.
            if (SetDeviceAddressLabel(null, txtControlRelay.Text, 2))
            {
                lblControlRelayRange.Visible = SetDeviceAddressLabel(lblControlRelayRange, txtControlRelay.Text, 2);
                lblConnectionTriggerDevice.Visible = SetDeviceAddressLabel(lblConnectionTriggerDevice, GlobalFunctions.IncrementOperand(txtControlRelay.Text, 1));
                lblDisconnectionTriggerDevice.Visible = SetDeviceAddressLabel(lblDisconnectionTriggerDevice, GlobalFunctions.IncrementOperand(txtControlRelay.Text, 2));
            }
            else
            {
                lblControlRelayRange.Visible = false;
                lblConnectionTriggerDevice.Visible = false;
                lblDisconnectionTriggerDevice.Visible = false;
            }
        }
        /// <summary>
        /// range is the offset of the last address, so range + 1 addresses are checked; for example
        /// range 18 checks 19 and labels "start - start+18". A text that names a symbol is first
        /// replaced by that symbol's allocation number. A null label only validates.
        /// </summary>
        private bool SetDeviceAddressLabel(DevComponents.DotNetBar.LabelX label, string allocationNo, uint range)
        {
            TagValidator tagValidator = TagValidator.Instance;

            string tagName = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), allocationNo);
            ISymbol symb = tagManager.GetSymbolTable(symbolTableID).Find(tagName);
            if (symb != null)
            {
                allocationNo = symb.GetAllocationNumber().ConvertStringIntoAllocationNumberFormat();
            }

            if (!tagValidator.OperandRangeCheck(allocationNo, EnumDataTypes.NoDataType, range + 1) ||
                !GlobalFunctions.IsValidAllocationNumber(allocationNo))
            {
                // Only the first failure is kept; a later bad address does not replace it.
                this.ErrorDeviceAddress = String.IsNullOrEmpty(this.ErrorDeviceAddress) ? allocationNo : this.ErrorDeviceAddress;
                return false;
            }
            string startingAddr = allocationNo.ConvertStringIntoAllocationNumberFormat();
            string endingAddr = allocationNo.IncrementOperand(range).ConvertStringIntoAllocationNumberFormat();
            if (label != null)
            {
                label.Text = String.Format("{0} - {1}", startingAddr, endingAddr);
            }
            return true;
        }
        /// <summary>
        /// Checks a single address against the current PLC, where a result of 1 means valid. On
        /// failure, the address as adjusted through ref is recorded, while on success the label
        /// shows the original text reformatted. The label is used without a null check, so callers
        /// must pass one.
        /// </summary>
        private bool SetDeviceAddressLabel(DevComponents.DotNetBar.LabelX label, string allocationNo)
        {
            string destAddress = allocationNo;
            if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref destAddress) != 1)
            {//invalid
                this.ErrorDeviceAddress = String.IsNullOrEmpty(this.ErrorDeviceAddress) ? destAddress : this.ErrorDeviceAddress;
                return false;
            }
            label.Text = String.Format("{0}", allocationNo.ConvertStringIntoAllocationNumberFormat());

            return true;
        }
        #endregion

		/// <summary>
		/// On leaving the box, a text that resolves to a known symbol is replaced by the symbol
		/// name, and a valid allocation number is reformatted. Any other text stays as typed for
		/// btnOK_Click to reject. Each rewrite raises TextChanged and redraws the labels.
		/// </summary>
		private void txtControlRegister_Leave(object sender, EventArgs e)
		{
			string tagName = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), txtControlRegister.Text);
			if (tagManager.GetSymbolTable(symbolTableID).Find(tagName) == null)
			{
                if (GlobalFunctions.IsValidAllocationNumber(txtControlRegister.Text))
                {
                    txtControlRegister.Text = txtControlRegister.Text.ConvertStringIntoAllocationNumberFormat();
                }
			}
			else
			{
				txtControlRegister.Text = tagName;
			}
		}

		/// <summary>
		/// Same rules as the control register box, applied to the relay text and redrawing the
		/// relay and trigger labels.
		/// </summary>
		private void txtControlRelay_Leave(object sender, EventArgs e)
		{
			string tagName = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), txtControlRelay.Text);
			if (tagManager.GetSymbolTable(symbolTableID).Find(tagName) == null)
			{
                if (GlobalFunctions.IsValidAllocationNumber(txtControlRelay.Text))
                {
                    txtControlRelay.Text = txtControlRelay.Text.ConvertStringIntoAllocationNumberFormat();
                }
			}
			else
			{
				txtControlRelay.Text = tagName;
			}
		}
	}
}
