/*
 * Edits one port's communication parameters: baud rate, data bits, parity, stop bits, receive
 * timeout, network or slave number, an optional mode selection input and an optional block of data
 * registers. The values travel in four public bytes plus two register fields. The constructors
 * fill the combos, then load either caller values or defaults, adjust which controls show for the
 * PLC model and mode (ChangeCompornent, ModeSettings), and unpack the bytes into the controls
 * (ConvertDataToDialog). On OK, CheckDialogData validates the controls and ConvertDialogToData
 * packs them back into the same public fields before the form closes with DialogResult.OK. The
 * byte fields and commMode are shared by nearly every method, so the order of these calls matters.
 */
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using System;

namespace WindLDR.DialogManager
{
    public class CommunicationParameterSettingsDialog : Form
    {
        /// <summary>
        /// Mode codes passed to the constructors and kept in commMode. The switch statements below
        /// compare against them, and any code a switch does not list takes that switch's default
        /// branch.
        /// </summary>
        public const int MAINTENANCE = 0;
        public const int USER = 1;
        public const int MODEM = 2;
        public const int DATALINK_MASTER = 3;
        public const int DATALINK_SLAVE = 4;
        public const int MODBUS_ASCII_SLAVE = 5;
        public const int MODBUS_RTU_SLAVE = 6;
        public const int MODBUS_ASCII_MASTER = 7;
        public const int MODBUS_RTU_MASTER = 8;
        public const int MODBUS_TCP_MASTER = 9;
        public const int MODBUS_TCP_SLAVE = 10;

        /// <summary>
        /// Range of the network number in non-Modbus modes. NetworkNumberMax also caps the slave
        /// number: in SetBaudRateCombo for models other than FC5A and FT1A, and in CheckDialogData
        /// for every model other than FC5A.
        /// </summary>
        public const int NetworkNumberMin = 0;
        public const int NetworkNumberMax = 31;
        /// <summary>
        /// Modbus slave number range, applied to nudDeviceNo for FC5A and FT1A in SetBaudRateCombo
        /// and used when CheckDialogData clamps the value for FC5A.
        /// </summary>
        public const int SlaveNumberMin = 1;
        public const int SlaveNumberMax = 247;
        /// <summary>
        /// Allocation number of the mode selection input relay, where 0xFF (255) means no input is
        /// set. ConvertDataToDialog and ConvertDialogToData treat 255 as empty, and
        /// btnDefault_Click resets it to 0xFF.
        /// </summary>
        public byte byteCommSelectInput;
        public byte byteCommTimeOver;
        /// <summary>
        /// Packed format byte. Bits 0-2 hold the baud combo index (plus 3 in Modbus slave modes),
        /// bits 3-4 the parity index, bit 5 set means the second data-bits entry, bit 6 set means
        /// the second stop-bits entry, and bit 7 set means the number comes from a data register
        /// (FT1A/FC6A).
        /// </summary>
        public byte byteCommFormat;
        /// <summary>
        /// Network or slave number. On FT1A/FC6A it is written as 0 when the data-register radio is
        /// chosen, and otherwise it holds the constant entered.
        /// </summary>
        public byte byteCommDevice;
        /// <summary>
        /// Whether the block of setting data registers is used. CheckDialogData copies it from the
        /// check box for the USER and MODBUS_RTU_SLAVE modes on models that support the feature.
        /// </summary>
        public bool bEnableSettingDataRegister;
        /// <summary>
        /// Start address of the register block, as returned in assignedLastAddressOut by
        /// HelperFunctions.DeviceAddressCheckAndChange. CheckDialogData stores an empty string when
        /// the check box is clear.
        /// </summary>
        public string strEnableSettingRegisterAddress;
        /// <summary>
        /// Current mode code. It must be set before SetBaudRateCombo, btnDefault_Click,
        /// ChangeCompornent, ModeSettings and ConvertDataToDialog run, because each of them
        /// branches on it.
        /// </summary>
        private int commMode;
        /// <summary>
        /// Model helper built from the PLC type current at construction. The
        /// IsFc4a/IsFc5a/IsFT1A/IsFc6a queries below go through it, while other checks call
        /// GlobalFunctions directly.
        /// </summary>
        PLC plc = new PLC(GlobalFunctions.PLCType);
        TagValidator tagValidator = TagValidator.Instance;
        private bool canCloseCommunicationSettingsDialog = true;
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Default provider, which the parameterised constructors replace with the one passed in.
        /// Every symbol lookup and both tag editors use this field.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();
        /// <summary>
        /// Passed as-is to GetSymbolTable when translating between tag names and addresses in Load
        /// and OK.
        /// </summary>
        private int symbolTableID = -1;
        /// <summary>
        /// Port number, set only by the longest constructor (0 otherwise). It picks help topics,
        /// baud lists, the FC5A_D1S special case, the data-register label text and the model checks
        /// in CheckDialogData.
        /// </summary>
        int currentPortNo;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX lblBaudRate;
        private DevComponents.DotNetBar.LabelX lblDataBits;
        private DevComponents.DotNetBar.LabelX lblParity;
        private DevComponents.DotNetBar.LabelX lblStopBits;
        private DevComponents.DotNetBar.LabelX lblReceiveTimeout;
        private DevComponents.DotNetBar.LabelX lblDeviceNo;
        private DevComponents.DotNetBar.LabelX lblModeSelectionInput;
        private DevComponents.DotNetBar.ButtonX btnDefault;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbParity;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbStopBits;
        private DevComponents.Editors.IntegerInput nudReceiveTimeout;
        private DevComponents.Editors.IntegerInput nudDeviceNo;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataBits;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbBaudRate;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkModeSelectionInput;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbNumberConstant;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbNumberDataReg;
        private DevComponents.Editors.IntegerInput nudNumberConstant;
        private DevComponents.DotNetBar.LabelX lblNumberDataReg;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtModeSelectionInput;
        private DevComponents.DotNetBar.ButtonX btnModeSelectionInput;
        private DevComponents.DotNetBar.LabelX labelDBDataReg;
        private DevComponents.DotNetBar.LabelX labelPBDataReg;
        private DevComponents.DotNetBar.LabelX labelSBDataReg;
        private DevComponents.DotNetBar.LabelX labelRTDataReg;
        private DevComponents.DotNetBar.LabelX labelBRDataReg;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEnablesSettingDataRegister;
        private DevComponents.DotNetBar.ButtonX buttonEnablesSettingDataRegister;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox tagTextBoxEnablesSettingDataRegister;
        private DevComponents.DotNetBar.LabelX labelRangeDataReg;

        /// <summary>
        /// Builds the controls and clears the register fields only. No combos are filled and no
        /// mode settings run, so commMode stays MAINTENANCE (0) and the byte fields stay 0 when
        /// ChangeCompornent runs.
        /// </summary>
        public CommunicationParameterSettingsDialog()
        {
            InitializeComponent();
            txtModeSelectionInput.SetCtrlAutoCompListAdd(this);
            MultiLanguage.Default.UpdateStrings(this);
            bEnableSettingDataRegister = false;
            strEnableSettingRegisterAddress = string.Empty;
            ChangeCompornent();
        }

        /// <summary>
        /// Opens the dialog for a mode without a port number or title. currentPortNo stays 0 and
        /// the 115200 list is not requested.
        /// </summary>
        public CommunicationParameterSettingsDialog(byte commSelectInput, byte commTimeOver, byte commFormat, byte commDevice, int mode, bool init, ITagProvider tagManagerProvider)
        {
            InitializeComponent();
            txtModeSelectionInput.SetCtrlAutoCompListAdd(this);
            tagManager = tagManagerProvider;
            MultiLanguage.Default.UpdateStrings(this);
            commMode = mode;
            // The combos must be filled before the defaults or the given bytes are shown, because
            // btnDefault_Click and ConvertDataToDialog set SelectedIndex on them.
            SetBaudRateCombo(commMode, false);
            SetOtherCombos();

            // When init is true the caller's bytes are ignored and btnDefault_Click computes
            // defaults for commMode and the PLC model. Otherwise the bytes are copied as given,
            // and the register feature starts off.
            if (init)
            {
                this.btnDefault_Click(null, null);
            }
            else
            {
                byteCommSelectInput = commSelectInput;
                byteCommTimeOver = commTimeOver;
                byteCommFormat = commFormat;
                byteCommDevice = commDevice;
                bEnableSettingDataRegister = false;
                strEnableSettingRegisterAddress = string.Empty;
            }
            // ChangeCompornent reads bit 7 of byteCommFormat, and ModeSettings can still change
            // bit 5 and byteCommDevice. Both must run before ConvertDataToDialog so the controls
            // show the final values. ConvertDataToDialog also overwrites the constant that
            // ChangeCompornent resets.
            ChangeCompornent();
            ModeSettings(commMode);

            ConvertDataToDialog();
        }

        /// <summary>
        /// Full constructor used per port. It adds a title, the port number, whether the port gets
        /// the 115200 baud list, the stored data-register settings, and a flag that disables the
        /// editable line settings.
        /// </summary>
        public CommunicationParameterSettingsDialog(byte commSelectInput, byte commTimeOver, byte commFormat, byte commDevice,
            int mode, bool init, string formText, bool isPort3To7, int portNo, bool bEnableSettingRegister, string strEnableSettingRegister, ITagProvider tagManagerProvider, bool isBluetoothInterfase = false)
        {
            InitializeComponent();
            txtModeSelectionInput.SetCtrlAutoCompListAdd(this);

            MultiLanguage.Default.UpdateStrings(this);

            Text = formText;

            // Stored before SetBaudRateCombo, because that method checks currentPortNo for the
            // FC5A_D1S port 2 case and the port-specific lists.
            currentPortNo = portNo;
            tagManager = tagManagerProvider;
            commMode = mode;

            // For this interface the line settings, the number and the Default button are
            // disabled. Only the receive timeout, the mode selection input and OK/Cancel stay
            // usable.
            if (isBluetoothInterfase)
            {
                cmbBaudRate.Enabled = false;
                cmbDataBits.Enabled = false;
                cmbParity.Enabled = false;
                cmbStopBits.Enabled = false;
                nudDeviceNo.Enabled = false;
                rdbNumberConstant.Enabled = false;
                nudNumberConstant.Enabled = false;
                rdbNumberDataReg.Enabled = false;
                btnDefault.Enabled = false;
            }

            SetBaudRateCombo(commMode, isPort3To7);
            SetOtherCombos();

            if (init)
            {
                this.btnDefault_Click(null, null);
            }
            else
            {
                byteCommSelectInput = commSelectInput;
                byteCommTimeOver = commTimeOver;
                byteCommFormat = commFormat;
                byteCommDevice = commDevice;
                // Unlike the shorter constructor, the stored register flag and address are kept
                // when init is false. The Load handler later puts them into the check box and text
                // box.
                bEnableSettingDataRegister = bEnableSettingRegister;
                strEnableSettingRegisterAddress = strEnableSettingRegister;
            }

            ChangeCompornent();

            ModeSettings(commMode);

            ConvertDataToDialog();
        }

        /// <summary>
        /// Lets through only the characters '0' to '9' (0x30-0x39) and backspace (0x08), so letters
        /// and signs never reach the timeout field.
        /// </summary>
        private void nudReceiveTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 0x30 || e.KeyChar > 0x39) && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs after a constructor has filled the controls. It swaps the mode selection address
        /// for its tag name, shows the stored register settings, and computes the register labels
        /// from the address.
        /// </summary>
        private void CommunicationParameterSettingsDialog_Load(object sender, System.EventArgs e)
        {
            // Address-to-name lookup. If the symbol table returns no name, the text box keeps the
            // raw address.
            string tagName = tagManager.GetSymbolTable(symbolTableID).GetTagName(txtModeSelectionInput.Text);
            txtModeSelectionInput.Text = string.IsNullOrEmpty(tagName) ? txtModeSelectionInput.Text : tagName;

            checkBoxEnablesSettingDataRegister.Checked = bEnableSettingDataRegister;
            tagTextBoxEnablesSettingDataRegister.Text = strEnableSettingRegisterAddress;

            string adjustedAddressOut = string.Empty;
            string assignedLastAddressOut = string.Empty;
            // Checks the text as a data-register operand that needs a block of 8 registers. It
            // returns a normalised form in adjustedAddressOut and the block's start in
            // assignedLastAddressOut, which the branches below use.
            EnumAddressCheckAndChangeResult result = HelperFunctions.DeviceAddressCheckAndChange(tagManager, tagTextBoxEnablesSettingDataRegister.Text,
                                                                                                 ref adjustedAddressOut, ref assignedLastAddressOut, 8, new List<EnumOperandTypes>() { EnumOperandTypes.DataRegister });
            // A normalised spelling of the entry replaces the text only when the helper produced
            // one, so invalid input stays as typed.
            if (!string.IsNullOrEmpty(adjustedAddressOut))
            {
                tagTextBoxEnablesSettingDataRegister.Text = adjustedAddressOut;
            }
            // The labels show where each setting sits within the 8-register block starting at
            // assignedLastAddressOut. In the general case baud rate is at offset 1, data bits 2,
            // parity 3, stop bits 4 and receive timeout 6, and the range label covers offsets 0 to
            // 7.
            if (result == EnumAddressCheckAndChangeResult.Success)
            {
                // In RTU slave mode only baud rate (offset 1), parity (offset 1+2 = 3) and stop
                // bits (offset 4) get labels. Data bits and timeout stay blank, matching the
                // controls that are disabled or hidden for this mode.
                if (commMode == MODBUS_RTU_SLAVE)
                {
                    labelBRDataReg.Text = GlobalFunctions.IncrementOperand(assignedLastAddressOut, 1);
                    labelDBDataReg.Text = string.Empty;
                    labelPBDataReg.Text = GlobalFunctions.IncrementOperand(labelBRDataReg.Text, 2);
                    labelSBDataReg.Text = GlobalFunctions.IncrementOperand(labelPBDataReg.Text, 1);
                    labelRTDataReg.Text = string.Empty;
                    string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_1");
                    labelRangeDataReg.Text = string.Format(mlsMessage, assignedLastAddressOut, GlobalFunctions.IncrementOperand(assignedLastAddressOut, 7));
                }
                else
                {
                    labelBRDataReg.Text = GlobalFunctions.IncrementOperand(assignedLastAddressOut, 1);
                    labelDBDataReg.Text = GlobalFunctions.IncrementOperand(labelBRDataReg.Text, 1);
                    labelPBDataReg.Text = GlobalFunctions.IncrementOperand(labelDBDataReg.Text, 1);
                    labelSBDataReg.Text = GlobalFunctions.IncrementOperand(labelPBDataReg.Text, 1);
                    labelRTDataReg.Text = GlobalFunctions.IncrementOperand(labelSBDataReg.Text, 2);
                    string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_1");
                    labelRangeDataReg.Text = string.Format(mlsMessage, assignedLastAddressOut, GlobalFunctions.IncrementOperand(assignedLastAddressOut, 7));
                }
            }
            else if (result == EnumAddressCheckAndChangeResult.InvalidModel)
            {
                // For a model that cannot take the block, all field labels are cleared and the
                // range label uses the second message with only the returned address.
                labelBRDataReg.Text = string.Empty;
                labelDBDataReg.Text = string.Empty;
                labelPBDataReg.Text = string.Empty;
                labelSBDataReg.Text = string.Empty;
                labelRTDataReg.Text = string.Empty;
                string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_2");
                labelRangeDataReg.Text = string.Format(mlsMessage, assignedLastAddressOut);
            }
            else
            {
                // For any other failure, the field labels are cleared and the range message is
                // formatted with two empty parts.
                labelBRDataReg.Text = string.Empty;
                labelDBDataReg.Text = string.Empty;
                labelPBDataReg.Text = string.Empty;
                labelSBDataReg.Text = string.Empty;
                labelRTDataReg.Text = string.Empty;
                string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_1");
                labelRangeDataReg.Text = string.Format(mlsMessage, "", "");
            }
            // The register controls follow the check box. The same assignments appear in
            // checkBoxEnablesSettingDataRegister_CheckedChanged, which does not fire if the
            // restored value equals the current one.
            tagTextBoxEnablesSettingDataRegister.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            buttonEnablesSettingDataRegister.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            labelRangeDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;

            labelBRDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            labelDBDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            labelPBDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            labelSBDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            labelRTDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;
        }
        /// <summary>
        /// Restores defaults for the current mode and model, then shows them. The constructors also
        /// call it with null arguments when init is true, so it must only rely on commMode and on
        /// combos already being filled.
        /// </summary>
        private void btnDefault_Click(object sender, System.EventArgs e)
        {
            checkBoxEnablesSettingDataRegister.Checked = false;
            // No mode selection input (0xFF) and a timeout of 50.
            byteCommSelectInput = 0xFF;
            byteCommTimeOver = 50;

            // Modbus RTU/TCP slave on FC6A or FT1A gets 0x37. Through ConvertDataToDialog that is
            // baud index 7-3 = 4 (115200 in the five-entry baudRate6 list), parity (0x37>>3)&3 = 2
            // (Even), bit 5 set (8 data bits) and bit 6 clear (1 stop bit). Other models get 0x33,
            // which is the same except baud index 0.
            if (commMode == MODBUS_RTU_SLAVE || commMode == MODBUS_TCP_SLAVE)
            {
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    byteCommFormat = 0x37;
                }
                else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    byteCommFormat = 0x37;
                }
                else
                {
                    byteCommFormat = 0x33;
                }
                byteCommDevice = 0x01;
            }
            else if (commMode == MODBUS_ASCII_SLAVE)
            {
                // ASCII slave gets 0x13: baud index 3-3 = 0, parity 2 (Even), bit 5 clear (7 data
                // bits), 1 stop bit. Slave number 1 is the lowest allowed.
                byteCommFormat = 0x13;
                byteCommDevice = 0x01;
            }
            else
            {
                // Non-Modbus defaults. 0x17 gives baud index 7, Even parity, 7 data bits and 1
                // stop bit, and 0x13 gives baud index 3 (9600 in every list SetBaudRateCombo
                // passes for these modes) with the same line settings. The network number is 0.
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    byteCommFormat = 0x17;
                }
                else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    if (commMode == MAINTENANCE || commMode == USER)
                    {
                        byteCommFormat = 0x17;
                    }
                    else
                    {
                        byteCommFormat = 0x13;
                    }
                }
                else
                {
                    byteCommFormat = 0x13;
                }
                byteCommDevice = 0x00;
            }

            // On FC5A the default also clears the mode selection input. Through the CheckedChanged
            // handler this empties and disables its text box.
            if (plc.IsFc5a() && chkModeSelectionInput.Checked)
            {
                chkModeSelectionInput.Checked = false;
            }

            // Resetting the stored register fields matters because ConvertDataToDialog copies them
            // back into the check box and text box.
            bEnableSettingDataRegister = false;
            strEnableSettingRegisterAddress = string.Empty;

            ConvertDataToDialog();

            // The handler is called directly because setting Checked to a value it already has
            // raises no CheckedChanged. This guarantees the constant field is shown and the
            // register label hidden for MAINTENANCE and RTU slave.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                rdbNumberConstant_CheckedChanged(sender, e);
                rdbNumberConstant.Checked = true;
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs validation and packing on the same text box. While CheckDialogData runs, the mode
        /// selection text holds an address rather than a tag name.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {

            // A tag name is first replaced by its allocation number so the checks below see an
            // operand. If no number is found, the text is kept.
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            string allocationNumberString = symbolTable.GetAllocationNumber(txtModeSelectionInput.Text);
            txtModeSelectionInput.Text = string.IsNullOrEmpty(allocationNumberString)
                                         ? txtModeSelectionInput.Text
                                         : allocationNumberString;
            // On failure the address is turned back into the tag name the user typed, and the
            // dialog stays open.
            if (!CheckDialogData())
            {
                canCloseCommunicationSettingsDialog = true;
                string tagName = symbolTable.GetTagName(txtModeSelectionInput.Text);
                txtModeSelectionInput.Text = string.IsNullOrEmpty(tagName) ? txtModeSelectionInput.Text : tagName;
                return;
            }

            // Packing happens only after validation passes, so the public fields change only on an
            // accepted OK. IsNeedSelectionSwitch may already have packed them during validation.
            ConvertDialogToData();
            if (canCloseCommunicationSettingsDialog)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            canCloseCommunicationSettingsDialog = true;
        }

        /// <summary>
        /// Wired to CheckedChanged in InitializeComponent, so it also runs on every programmatic
        /// change of Checked. The mode selection text box and its browse button are usable only
        /// while the box is checked.
        /// </summary>
        private void chkModeSelectionInput_Click(object sender, System.EventArgs e)
        {
            if (chkModeSelectionInput.Checked)
            {
                txtModeSelectionInput.Enabled = true;
                btnModeSelectionInput.Enabled = true;
            }
            else
            {
                // Unchecking empties the text. ConvertDialogToData then stores 0xFF for the input.
                txtModeSelectionInput.Text = string.Empty;
                txtModeSelectionInput.Enabled = false;
                btnModeSelectionInput.Enabled = false;
            }
        }

        /// <summary>
        /// Selects the whole entry when the text box gets focus. The sender must be a TextBox for
        /// the cast to work.
        /// </summary>
        private void textBox_Enter(object sender, System.EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            textBox.SelectAll();
        }

        /// <summary>
        /// Only Ctrl+Backspace goes to the shared helper. Other keys keep the text box's normal
        /// handling.
        /// </summary>
        private void txtModeSelectionInput_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
                HelperFunctions.HandleKeyDownForTextBox(txtModeSelectionInput, e);
        }

        /// <summary>
        /// Picks the help file from the PLC family (FC4A unless FC6A or FT1A), then a topic from
        /// mode and port. Port 1 has its own topic for MAINTENANCE and USER, and modes other than
        /// RTU slave, MAINTENANCE and USER open no help.
        /// </summary>
        private void CommunicationParameterSettingsDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            HelpFileType file = HelpFileType.FC4A;

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                file = HelpFileType.FC6AMicroSmart;
            }
            else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                file = HelpFileType.FT1A;
            }

            if (this.commMode == MODBUS_RTU_SLAVE)
            {
                GlobalFunctions.ShowHelp(this, file, 881);
            }
            else if (this.commMode == MAINTENANCE)
            {
                if (this.currentPortNo == 1)
                {
                    GlobalFunctions.ShowHelp(this, file, 874);
                }
                else
                {
                    GlobalFunctions.ShowHelp(this, file, 873);
                }
            }
            else if (this.commMode == USER)
            {
                if (this.currentPortNo == 1)
                {
                    GlobalFunctions.ShowHelp(this, file, 877);
                }
                else
                {
                    GlobalFunctions.ShowHelp(this, file, 876);
                }
            }
        }

        /// <summary>
        /// F1 opens the same help as the title-bar button. Returning true consumes the key so it is
        /// not processed further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                CommunicationParameterSettingsDialog_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The order of entries sets the encoding. Data bits "7","8" map bit 5 clear/set to indexes
        /// 0/1, parity None/Odd/Even map to bits 3-4 values 0/1/2, and stop bits "1","2" map bit 6
        /// to indexes 0/1.
        /// </summary>
        private void SetOtherCombos()
        {
            for (int i = 7; i <= 8; i++)
            {
                cmbDataBits.Items.Add(i.ToString());
            }

            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            string none = xmlResourceManager.GetMLString("IDS_FAS_NONE", "None");
            string odd = xmlResourceManager.GetMLString("IDS_ODD", "Odd");
            string even = xmlResourceManager.GetMLString("IDS_EVEN", "Even");

            // Localised names are used, but only the position in the combo is stored, so changing
            // the order would change the meaning of stored bytes.
            string[] parity = new string[] { none, odd, even };
            Utility.AddItemsToComboBox(this.cmbParity, parity);

            for (int i = 1; i <= 2; i++)
            {
                cmbStopBits.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Unpacks the four bytes and the register fields into the controls. It needs filled combos
        /// and the correct commMode, and it is called last in the constructors and at the end of
        /// btnDefault_Click.
        /// </summary>
        private void ConvertDataToDialog()
        {
            switch (commMode)
            {
                case MODBUS_RTU_SLAVE:
                case MODBUS_TCP_SLAVE:
                    {
                        // In Modbus slave modes the baud field starts at 3, so field values 3..7
                        // map to combo indexes 0..4. For example, 0x33 has field 3 and selects
                        // index 0.
                        cmbBaudRate.SelectedIndex = (byteCommFormat & 0x07) - 3;
                        break;
                    }
                case MODBUS_ASCII_SLAVE:
                    {
                        cmbBaudRate.SelectedIndex = (byteCommFormat & 0x07) - 3;
                        break;
                    }
                default:
                    {
                        // In every other mode the field is the combo index itself, so 0x13 selects
                        // index 3.
                        cmbBaudRate.SelectedIndex = (byteCommFormat & 0x07);
                        break;
                    }
            }

            if ((byteCommFormat & 0x20) != 0)
            {
                cmbDataBits.SelectedIndex = 1;
            }
            else
            {
                cmbDataBits.SelectedIndex = 0;
            }
            // Bits 3-4 give the parity index. For 0x13, 0x13>>3 = 2 and 2&3 = 2, which is Even.
            cmbParity.SelectedIndex = ((byteCommFormat >> 0x03) & 0x03);

            if ((byteCommFormat & 0x40) != 0)
            {
                cmbStopBits.SelectedIndex = 1;
            }
            else
            {
                cmbStopBits.SelectedIndex = 0;
            }

            // The timeout byte goes straight into the 0..255 field set in InitializeComponent.
            nudReceiveTimeout.Value = byteCommTimeOver;

            // FT1A/FC6A show the number in the constant field that ChangeCompornent made visible.
            // Other models use nudDeviceNo.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                nudNumberConstant.Value = byteCommDevice;
            }
            else
            {
                nudDeviceNo.Value = int.Parse(byteCommDevice.ToString());
            }

            // 255 means no input, so the field is emptied. On FC6A the field is emptied for any
            // value, because this input is not used there.
            if (byteCommSelectInput == 255)
            {
                txtModeSelectionInput.Text = string.Empty;
            }
            else
            {
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    txtModeSelectionInput.Text = string.Empty;
                }
                else
                {
                    // Checking the box and calling the handler enables the text box before text is
                    // written. The address is built from the localised input prefix (default "I")
                    // followed by the decimal number, then converted to allocation-number format.
                    chkModeSelectionInput.Checked = true;
                    chkModeSelectionInput_Click(null, null);
                    string addrStr = XMLResourceManager.Default.GetMLString("IDS_INPUT_CHARACTER", "I") + Convert.ToString(byteCommSelectInput);
                    txtModeSelectionInput.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(addrStr);
                }
            }

            // Restores the register check box and address, so btnDefault_Click clears them through
            // the fields it just reset.
            checkBoxEnablesSettingDataRegister.Checked = bEnableSettingDataRegister;
            tagTextBoxEnablesSettingDataRegister.Text = strEnableSettingRegisterAddress;
        }

        /// <summary>
        /// Packs the controls back into the four bytes. Each group of bits is cleared before the
        /// new value is ORed in, so stale bits from the old byte cannot survive. For example, baud
        /// index 3, 7 data bits, Even and 1 stop bit give 0x03|0x10 = 0x13.
        /// </summary>
        private void ConvertDialogToData()
        {
            byte bitMask;

            int selectedIndex = cmbBaudRate.SelectedIndex;
            // 0xF8 clears bits 0-2 before the baud field is written.
            byteCommFormat &= 0xF8;
            switch (commMode)
            {
                case MODBUS_RTU_SLAVE:
                case MODBUS_TCP_SLAVE:
                    {
                        // Reverses the offset of 3 from ConvertDataToDialog: combo index 4 becomes
                        // field 7.
                        byteCommFormat |= (byte)(selectedIndex + 3);
                        break;
                    }
                case MODBUS_ASCII_SLAVE:
                    {
                        byteCommFormat |= (byte)(selectedIndex + 3);
                        break;
                    }
                default:
                    {
                        byteCommFormat |= (byte)selectedIndex;
                        break;
                    }
            }
            // Index 0 ("7") clears bit 5 and index 1 ("8") sets it.
            if (cmbDataBits.SelectedIndex == 0)
            {
                bitMask = 0x20;
                byteCommFormat &= (byte)~bitMask;
            }
            else
            {
                byteCommFormat |= 0x20;
            }

            // Bit 7 records the number source only on FT1A/FC6A. On other models it keeps whatever
            // the byte already held.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    // On FC6A, USER always clears bit 7, MAINTENANCE and RTU slave follow the
                    // radio buttons, and every other mode leaves bit 7 unchanged. FT1A follows the
                    // radio in all modes.
                    switch (commMode)
                    {
                        case USER:
                            {
                                bitMask = 0x80;

                                byteCommFormat &= (byte)~bitMask;
                                break;
                            }
                        case MAINTENANCE:
                            {
                                if (rdbNumberConstant.Checked)
                                {
                                    bitMask = 0x80;
                                    byteCommFormat &= (byte)~bitMask;
                                }
                                else
                                {
                                    byteCommFormat |= 0x80;
                                }
                                break;
                            }
                        case MODBUS_RTU_SLAVE:
                            {
                                if (rdbNumberConstant.Checked)
                                {
                                    bitMask = 0x80;
                                    byteCommFormat &= (byte)~bitMask;
                                }
                                else
                                {
                                    byteCommFormat |= 0x80;
                                }
                                break;
                            }
                    }
                }
                else
                {
                    if (rdbNumberConstant.Checked)
                    {
                        bitMask = 0x80;
                        byteCommFormat &= (byte)~bitMask;
                    }
                    else
                    {
                        byteCommFormat |= 0x80;
                    }
                }
            }
            // 0xE7 clears bits 3-4, then the parity index shifted by 3 is written. For example,
            // Even (2) becomes 0x10.
            selectedIndex = cmbParity.SelectedIndex;
            byteCommFormat &= 0xE7;
            byteCommFormat |= (byte)(selectedIndex << 0x03);

            if (cmbStopBits.SelectedIndex == 0)
            {
                bitMask = 0x40;
                byteCommFormat &= (byte)~bitMask;
            }
            else
            {
                byteCommFormat |= 0x40;
            }

            // Reselects the stop-bits entry from the bit just written, so the combo and the byte
            // agree.
            cmbStopBits.SelectedIndex = ((byteCommFormat & 0x40) != 0 ? 1 : 0);

            // The timeout field's range 0..255 lets its value fit the byte cast.
            byteCommTimeOver = (byte)nudReceiveTimeout.Value;
            // On FT1A/FC6A, choosing the data register stores number 0. Otherwise the constant's
            // value is stored.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if (rdbNumberDataReg.Checked)
                {
                    byteCommDevice = 0;
                }
                else
                {
                    byteCommDevice = (byte)nudNumberConstant.Value;
                }
            }
            else
            {
                byteCommDevice = (byte)nudDeviceNo.Value;
            }
            // On FC6A the mode selection input byte is left untouched.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // An unchecked box or an empty field both mean no input, stored as 0xFF.
                if (!chkModeSelectionInput.Checked || txtModeSelectionInput.Text.Equals(string.Empty))
                {
                    byteCommSelectInput = 0xFF;
                }
                else
                {
                    string tagName = string.Empty;
                    // Only a result of 1 from Utility.ValidateInput (with the "I" type) updates
                    // the byte, using the allocation number of the resulting operand. Any other
                    // result keeps the previous byte.
                    if (Utility.ValidateInput(tagValidator, ref tagName, txtModeSelectionInput, "I") == 1)
                    {
                        MonitorOperand operand = new MonitorOperand(tagName);
                        byteCommSelectInput = (byte)operand.AllocationNumber;
                    }
                }
            }
        }

        /// <summary>
        /// Adjusts visibility and labels per mode. For the slave modes it also forces format bits
        /// and a minimum slave number, which is why it runs before ConvertDataToDialog displays the
        /// bytes.
        /// </summary>
        private void ModeSettings(int mode)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            switch (mode)
            {
                case MAINTENANCE:
                    // On FC4A maintenance the input is required, so the box is checked and then
                    // hidden, leaving the text box enabled through the CheckedChanged handler.
                    if (plc.IsFc4a())
                    {
                        lblModeSelectionInput.Visible = true;
                        chkModeSelectionInput.Checked = true;
                        chkModeSelectionInput.Visible = false;
                    }
                    else if (plc.IsFT1A() || plc.IsFc6a())
                    {
                        // FT1A and FC6A maintenance hide the mode selection input entirely.
                        lblModeSelectionInput.Visible = false;
                        chkModeSelectionInput.Checked = false;
                        chkModeSelectionInput.Visible = false;
                        txtModeSelectionInput.Visible = false;
                    }
                    else
                    {
                        // Other models show only the check box. The handler call syncs the text
                        // box and button with its current state.
                        lblModeSelectionInput.Visible = false;
                        chkModeSelectionInput_Click(null, null);
                    }
                    break;
                // USER mode has no network number or mode selection input.
                case USER:
                    lblDeviceNo.Visible = false;
                    nudDeviceNo.Visible = false;
                    lblModeSelectionInput.Visible = false;
                    chkModeSelectionInput.Visible = false;
                    txtModeSelectionInput.Visible = false;
                    break;
                case MODEM:
                    lblModeSelectionInput.Visible = false;
                    txtModeSelectionInput.Visible = false;
                    chkModeSelectionInput.Visible = false;
                    break;
                // RTU slave forces bit 5 (8 data bits) and locks the data-bits combo. A slave
                // number of 0 is raised to 1, and the receive timeout is hidden.
                case MODBUS_RTU_SLAVE:
                    {
                        byteCommFormat |= (byte)0x20;
                        if (byteCommDevice < 0x01)
                        {
                            byteCommDevice = 0x01;
                        }
                        cmbDataBits.Enabled = false;
                        lblDeviceNo.Text = xmlResourceManager.GetMLString("IDS_SLAVE_NUMBER", "Slave Number:");
                        lblReceiveTimeout.Visible = false;
                        nudReceiveTimeout.Visible = false;
                        lblModeSelectionInput.Visible = false;
                        txtModeSelectionInput.Visible = false;
                        chkModeSelectionInput.Visible = false;
                        break;
                    }
                // ASCII slave clears bit 5 with 0xDF (7 data bits) and locks the combo. The other
                // adjustments match RTU slave.
                case MODBUS_ASCII_SLAVE:
                    {
                        byteCommFormat &= 0xDF;
                        if (byteCommDevice < 0x01)
                        {
                            byteCommDevice = 0x01;
                        }
                        cmbDataBits.Enabled = false;
                        lblDeviceNo.Text = xmlResourceManager.GetMLString("IDS_SLAVE_NUMBER", "Slave Number:");
                        lblReceiveTimeout.Visible = false;
                        nudReceiveTimeout.Visible = false;
                        lblModeSelectionInput.Visible = false;
                        txtModeSelectionInput.Visible = false;
                        chkModeSelectionInput.Visible = false;
                        break;
                    }
                // TCP slave is like RTU slave but keeps the receive timeout visible.
                case MODBUS_TCP_SLAVE:
                    {
                        byteCommFormat |= (byte)0x20;
                        if (byteCommDevice < 0x01)
                        {
                            byteCommDevice = 0x01;
                        }
                        cmbDataBits.Enabled = false;
                        lblDeviceNo.Text = xmlResourceManager.GetMLString("IDS_SLAVE_NUMBER", "Slave Number:");
                        lblModeSelectionInput.Visible = false;
                        txtModeSelectionInput.Visible = false;
                        chkModeSelectionInput.Visible = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Fills the baud combo for the mode, model and port, and sets nudDeviceNo's range. The
        /// isShow115200 flag comes from the caller, except for FC5A_D1S port 2, which forces it.
        /// </summary>
        private void SetBaudRateCombo(int mode, bool isShow115200)
        {
            string[] baudRate2 = new string[] { "9600", "19200", "38400", "57600" };
            string[] baudRate3 = new string[] { "1200", "2400", "4800", "9600", "19200" };
            string[] baudRate4 = new string[] { "1200", "2400", "4800", "9600", "19200", "38400" };
            string[] baudRate5 = new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600" };
            string[] baudRate6 = new string[] { "9600", "19200", "38400", "57600", "115200" };
            string[] baudRate7 = new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };

            switch (mode)
            {
                case MODBUS_ASCII_SLAVE:
                case MODBUS_RTU_SLAVE:
                case MODBUS_TCP_SLAVE:
                    // FC5A Modbus slaves get the five-entry list ending in 115200 when requested,
                    // otherwise the four entries 9600 to 57600. The slave number range is 1..247.
                    if (plc.IsFc5a())
                    {
                        if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D1S && currentPortNo == 2)
                        {
                            isShow115200 = true;
                        }
                        if (isShow115200)
                        {
                            Utility.AddItemsToComboBox(cmbBaudRate, baudRate6);
                        }
                        else
                        {
                            Utility.AddItemsToComboBox(cmbBaudRate, baudRate2);
                        }
                        nudDeviceNo.MinValue = SlaveNumberMin;
                        nudDeviceNo.MaxValue = SlaveNumberMax;
                    }
                    else if (plc.IsFT1A())
                    {
                        Utility.AddItemsToComboBox(cmbBaudRate, baudRate6);
                        nudDeviceNo.MinValue = SlaveNumberMin;
                        nudDeviceNo.MaxValue = SlaveNumberMax;
                    }
                    else
                    {
                        // Modbus slaves on models other than FC5A and FT1A get the 115200 list but
                        // a slave number range of only 1..31.
                        Utility.AddItemsToComboBox(cmbBaudRate, baudRate6);
                        nudDeviceNo.MinValue = SlaveNumberMin;
                        nudDeviceNo.MaxValue = NetworkNumberMax;
                    }
                    break;

                case MAINTENANCE:
                case USER:
                case MODEM:
                    // The five-entry list starting at 1200 is passed first. The FC5A, FT1A and
                    // FC6A branches then pass longer lists that begin with the same entries.
                    Utility.AddItemsToComboBox(cmbBaudRate, baudRate3);
                    if (plc.IsFc5a())
                    {
                        if (isShow115200)
                        {
                            Utility.AddItemsToComboBox(cmbBaudRate, baudRate7);
                        }
                        else
                        {
                            Utility.AddItemsToComboBox(cmbBaudRate, baudRate4);
                        }
                        // On FC5A, FC5A_D1S port 2 passes the eight-entry list. Ports 1 and 2 and
                        // the two D2SR2 types pass the seven-entry list.
                        if (currentPortNo == 2 && GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D1S)
                        {
                            Utility.AddItemsToComboBox(cmbBaudRate, baudRate7);
                        }
                        else if (currentPortNo == 1 || currentPortNo == 2 || GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D2SR2 ||
                            GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D2SR2_2)
                        {
                            Utility.AddItemsToComboBox(cmbBaudRate, baudRate5);
                        }
                    }
                    else if (plc.IsFT1A())
                    {
                        Utility.AddItemsToComboBox(cmbBaudRate, baudRate7);
                    }
                    else if (plc.IsFc6a())
                    {
                        Utility.AddItemsToComboBox(cmbBaudRate, baudRate7);
                    }
                    // Network numbers in these modes run 0..31, replacing the 0..100 range set in
                    // InitializeComponent.
                    nudDeviceNo.MinValue = NetworkNumberMin;
                    nudDeviceNo.MaxValue = NetworkNumberMax;
                    break;

                default:
                    Utility.AddItemsToComboBox(cmbBaudRate, baudRate3);
                    nudDeviceNo.MinValue = NetworkNumberMin;
                    nudDeviceNo.MaxValue = NetworkNumberMax;
                    break;
            }
            // Gives the baud combo the initial focus.
            cmbBaudRate.Select();
            cmbBaudRate.Focus();
        }

        /// <summary>
        /// Validates the controls before packing. It may show a message, focus the faulty field and
        /// return false. Along the way it writes the register fields and clamps nudDeviceNo, and
        /// through IsNeedSelectionSwitch it may already pack the bytes.
        /// </summary>
        private bool CheckDialogData()
        {
            if (PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
            {
                // The register block applies only to models that support it, and only in RTU slave
                // and USER modes.
                if (commMode == MODBUS_RTU_SLAVE || commMode == USER)
                {
                    string adjustedAddressOut = string.Empty;
                    string assignedLastAddressOut = string.Empty;
                    if (checkBoxEnablesSettingDataRegister.Checked)
                    {
                        // Uses the same 8-register DataRegister check as the Load handler. Each
                        // failure kind gets its own message: not assigned, tag not registered, or
                        // any other result as an invalid address.
                        EnumAddressCheckAndChangeResult result = HelperFunctions.DeviceAddressCheckAndChange(tagManager, tagTextBoxEnablesSettingDataRegister.Text,
                                                                                                             ref adjustedAddressOut, ref assignedLastAddressOut, 8, new List<EnumOperandTypes>() { EnumOperandTypes.DataRegister });
                        if (result != EnumAddressCheckAndChangeResult.Success)
                        {
                            if (result == EnumAddressCheckAndChangeResult.NotAssigned)
                            {
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_OPERANDERROR_000", "Device address is not assigned"),
                                                GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                tagTextBoxEnablesSettingDataRegister.Focus();
                                tagTextBoxEnablesSettingDataRegister.SelectAll();
                                return false;
                            }
                            else if (result == EnumAddressCheckAndChangeResult.NotRegistered)
                            {
                                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("IDS_TAGNAME_NOT_REGISTERED", "Tag name '{0}' is not registered."), tagTextBoxEnablesSettingDataRegister.Text),
                                            GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                tagTextBoxEnablesSettingDataRegister.Focus();
                                tagTextBoxEnablesSettingDataRegister.SelectAll();
                                return false;
                            }
                            else
                            {
                                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid."), tagTextBoxEnablesSettingDataRegister.Text),
                                           GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                tagTextBoxEnablesSettingDataRegister.Focus();
                                tagTextBoxEnablesSettingDataRegister.SelectAll();
                                return false;
                            }
                        }
                    }
                    // Reached on success or when the box is clear. In the latter case
                    // assignedLastAddressOut is still empty, so the stored address is cleared.
                    bEnableSettingDataRegister = checkBoxEnablesSettingDataRegister.Checked;
                    strEnableSettingRegisterAddress = assignedLastAddressOut;
                }
            }

            // Clamps rather than rejects. For example, 40 in a non-Modbus mode becomes 31, and 300
            // in an FC5A slave mode becomes 247. The clamped value is written back so the user
            // sees it.
            decimal deviceNumber = nudDeviceNo.Value;
            string errorMessageToBeDisplayed = string.Empty;
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            string caption = xmlResourceManager.GetMLString("IDS_MESSAGE_102", "Error");
            string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
            switch (commMode)
            {
                default:
                    if (deviceNumber < 0)
                    {
                        deviceNumber = 0;
                    }
                    else if (deviceNumber > NetworkNumberMax)
                    {
                        deviceNumber = NetworkNumberMax;
                    }
                    break;

                case MODBUS_RTU_SLAVE:
                case MODBUS_ASCII_SLAVE:
                case MODBUS_TCP_SLAVE:
                    // FC5A slaves allow 1..247. Every other model's slave number is clamped to
                    // 1..31, matching the ranges set in SetBaudRateCombo.
                    if (plc.IsFc5a())
                    {
                        if (deviceNumber < SlaveNumberMin)
                        {
                            deviceNumber = SlaveNumberMin;
                        }
                        else if (deviceNumber > SlaveNumberMax)
                        {
                            deviceNumber = SlaveNumberMax;
                        }
                    }
                    else
                    {
                        if (deviceNumber < SlaveNumberMin)
                        {
                            deviceNumber = SlaveNumberMin;
                        }
                        else if (deviceNumber > NetworkNumberMax)
                        {
                            deviceNumber = NetworkNumberMax;
                        }
                    }
                    break;
            }
            nudDeviceNo.Value = int.Parse(deviceNumber.ToString());
            // The mode selection input is checked only when its box is ticked, and never on FC6A.
            if (chkModeSelectionInput.Checked)
            {
                if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    if (!txtModeSelectionInput.Text.Equals(string.Empty))
                    {
                        errorMessageToBeDisplayed = xmlResourceManager.GetMLString("IDS_COMMMUNICATION_FORMAT_SELECTION_INPUT_MUST_BE_AN_INPUT", "Communication format selection input must be an input");
                        // A non-empty entry must be an input-relay operand valid for the PLC. Its
                        // allocation number must not exceed 197, or the shared error 3 is shown.
                        if (!ValidateTextBox(txtModeSelectionInput, EnumOperandTypes.InputRelay, errorMessageToBeDisplayed))
                        {
                            return false;
                        }
                        if (GlobalFunctions.GetAllocationNumberValue(txtModeSelectionInput.Text) > 197)
                        {
                            HelperFunctions.ShowError(3, txtModeSelectionInput.Text, string.Empty);
                            txtModeSelectionInput.Focus();
                            txtModeSelectionInput.SelectAll();
                            return false;
                        }
                    }
                    // In MAINTENANCE, when any setting differs from what IsNeedSelectionSwitch
                    // treats as default, an empty mode selection input is refused.
                    if (this.IsNeedSelectionSwitch() && this.commMode == MAINTENANCE)
                    {
                        if (this.txtModeSelectionInput.Text.Equals(string.Empty))
                        {
                            errorMessageToBeDisplayed = xmlResourceManager.GetMLString("IDS_YOU_NEED_TO_ENTER_THE_MODE_SELECTION_SWITCH", "You need to enter the mode selection switch.");
                            MessageBox.Show(errorMessageToBeDisplayed, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtModeSelectionInput.Focus();
                            return false;
                        }
                    }
                }
            }
            // The combination check applies to FT1A, FC6A book-standard, FC6A brick on ports other
            // than 1, and FC6A book cut-down on ports other than 3.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ||
                (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) && this.currentPortNo != 1) ||
                GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ||
                (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType) && this.currentPortNo != 3))
            {
                return CheckCombinationSetting();
            }
            return true;
        }

        /// <summary>
        /// Refuses 7 data bits with no parity (both combos at index 0) in MAINTENANCE and USER
        /// modes. The message includes the port number.
        /// </summary>
        private bool CheckCombinationSetting()
        {
            string errorMessageToBeDisplayed = string.Empty;
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            string caption = xmlResourceManager.GetMLString("IDS_MESSAGE_102", "Error");
            string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
            if (this.commMode == MAINTENANCE || this.commMode == USER)
            {
                if (this.cmbDataBits.SelectedIndex == 0 && this.cmbParity.SelectedIndex == 0)
                {
                    string text = string.Format(xmlResourceManager.GetMLString("DATABIT_PARITY_ERROR"), this.currentPortNo);
                    MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Packs the controls first, so the fields it compares reflect the current controls and
        /// stay updated even if validation later fails. It returns true when the timeout is not 50
        /// or the format is not 19 (0x13).
        /// </summary>
        private bool IsNeedSelectionSwitch()
        {
            this.ConvertDialogToData();
            if (this.byteCommTimeOver != 50)
            {
                return true;
            }
            if (this.byteCommFormat != 19)
            {
                return true;
            }
            // With default values, a ticked box on FC5A or FT1A still counts as needing the
            // switch.
            if (this.chkModeSelectionInput.Checked && (this.plc.IsFc5a() || this.plc.IsFT1A()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks one operand text box in order: empty, a bare number, a malformed symbol, outside
        /// the PLC's range, then the wrong operand type. Each failure shows a message, focuses and
        /// selects the box, and returns false. Any exception is shown and yields false.
        /// </summary>
        private bool ValidateTextBox(TextBox txtBox, EnumOperandTypes operandType, string mismatchOperandErrorMessage)
        {
            try
            {
                string errorMessageToBeDisplayed = string.Empty;
                XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
                string caption = xmlResourceManager.GetMLString("IDS_MESSAGE_102", "Error");
                if (txtBox.Text.Equals(string.Empty))
                {
                    errorMessageToBeDisplayed = xmlResourceManager.GetMLString("IDS_ALLOCATION_NO_IS_NOT_ASSIGNED", "Device address is not assigned");
                    MessageBox.Show(errorMessageToBeDisplayed, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBox.Focus();
                    txtBox.SelectAll();
                    return false;
                }
                else
                {
                    string operand = txtBox.Text;
                    // A plain digit or decimal string is not an operand, so it gets the caller's
                    // mismatch message.
                    if (Utility.IsDigitString(operand) || Utility.IsDecimalString(operand))
                    {
                        errorMessageToBeDisplayed = mismatchOperandErrorMessage;
                        MessageBox.Show(errorMessageToBeDisplayed, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtBox.Focus();
                        txtBox.SelectAll();
                        return false;
                    }
                    // The converter's "0" result marks text it could not turn into an allocation
                    // number.
                    if (GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand).Equals("0"))
                    {
                        errorMessageToBeDisplayed = xmlResourceManager.GetMLString("IDS_SYMBOLIC_STRUCTURE_IS_NOT_CORRECT", "Symbolic structure is not correct.");
                        MessageBox.Show(errorMessageToBeDisplayed, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtBox.Focus();
                        txtBox.SelectAll();
                        return false;
                    }
                    // The range check may rewrite the operand text it is given. Result 0 and
                    // result 2 each map to their own shared error, and 3 maps to error 17.
                    int result = tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operand);
                    switch (result)
                    {
                        case 0:
                            HelperFunctions.ShowError(3, operand, string.Empty);
                            txtBox.Focus();
                            txtBox.SelectAll();
                            return false;
                        case 2:
                            HelperFunctions.ShowError(4, operand, string.Empty);
                            txtBox.Focus();
                            txtBox.SelectAll();
                            return false;
                        // Result 1 passes only if the operand's type character is valid. Results
                        // not listed here (and not 0, 2 or 3) fall through to the type check.
                        case 1:
                        case 3:
                            if (result != 1 || !GlobalFunctions.IsTypeCharacterValid(operand))
                            {
                                HelperFunctions.ShowError(17, operand, string.Empty);
                                txtBox.Focus();
                                txtBox.SelectAll();
                                return false;
                            }
                            break;
                    }
                    // The operand type is read from the box's original text, not from the
                    // rewritten operand. It must equal the requested type, which for the mode
                    // selection input is InputRelay.
                    MonitorOperand monitorOperand = new MonitorOperand(txtBox.Text);
                    if (monitorOperand.OperandType != operandType)
                    {
                        errorMessageToBeDisplayed = mismatchOperandErrorMessage;
                        MessageBox.Show(errorMessageToBeDisplayed, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtBox.Focus();
                        txtBox.SelectAll();
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Shows either the constant field or the data-register label for the number. This applies
        /// only on FT1A/FC6A in MAINTENANCE and RTU slave modes, and the choice comes from bit 7
        /// (128) of byteCommFormat. In every other case these controls are hidden.
        /// </summary>
        private void ChangeCompornent()
        {
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if (this.commMode == MAINTENANCE || this.commMode == MODBUS_RTU_SLAVE)
                {
                    this.lblDeviceNo.Visible = true;
                    byte b = (byte)(this.byteCommFormat & 128);
                    if (b == 128)
                    {
                        this.nudNumberConstant.Visible = false;
                        this.rdbNumberConstant.Checked = false;
                        this.rdbNumberDataReg.Checked = true;
                        this.lblNumberDataReg.Visible = true;
                        // On FC6A the label names the register holding the number for the port:
                        // 1→D8100, 2→D8102, 3→D8103. Ports 4-9 use D8040 advanced by port-4 (port
                        // 6 → advanced by 2), and ports 10-33 use D8735 advanced by port-10. Other
                        // ports leave the text unchanged.
                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        {
                            if (this.currentPortNo == 1)
                            {
                                this.lblNumberDataReg.Text = "D8100";
                            }
                            else if (this.currentPortNo == 2)
                            {
                                this.lblNumberDataReg.Text = "D8102";
                            }
                            else if (this.currentPortNo == 3)
                            {
                                this.lblNumberDataReg.Text = "D8103";
                            }
                            else if (this.currentPortNo >= 4 && this.currentPortNo <= 9)
                            {
                                this.lblNumberDataReg.Text = GlobalFunctions.IncrementOperand("D8040", (uint)(this.currentPortNo - 4));
                            }
                            else if (this.currentPortNo >= 10 && this.currentPortNo <= 33)
                            {
                                this.lblNumberDataReg.Text = GlobalFunctions.IncrementOperand("D8735", (uint)(this.currentPortNo - 10));
                            }
                        }
                        else
                        {
                            // FT1A uses D8027 for port 2 and D8028 for any other port.
                            this.lblNumberDataReg.Text = ((this.currentPortNo == 2) ? "D8027" : "D8028");
                        }
                    }
                    else
                    {
                        this.nudNumberConstant.Visible = true;
                        this.rdbNumberConstant.Checked = true;
                        this.rdbNumberDataReg.Checked = false;
                        this.lblNumberDataReg.Visible = false;
                    }
                    this.rdbNumberConstant.Visible = true;
                    this.rdbNumberDataReg.Visible = true;
                    this.nudDeviceNo.Visible = false;
                    // The constant's range matches the mode: 0..31 for MAINTENANCE, 1..247 for RTU
                    // slave. The value reset here is replaced later when ConvertDataToDialog
                    // writes byteCommDevice.
                    this.nudNumberConstant.MinValue = (this.commMode == MAINTENANCE) ? 0 : 1;
                    this.nudNumberConstant.MaxValue = (this.commMode == MAINTENANCE) ? NetworkNumberMax : SlaveNumberMax;
                    this.nudNumberConstant.Value = ((this.commMode == MAINTENANCE) ? 0 : 1);
                }
                else
                {
                    // FT1A/FC6A in other modes hide both number editors, so no number is shown at
                    // all.
                    this.rdbNumberConstant.Visible = false;
                    this.nudNumberConstant.Visible = false;
                    this.rdbNumberDataReg.Visible = false;
                    this.lblNumberDataReg.Visible = false;
                    this.nudDeviceNo.Visible = false;
                }
            }
            else
            {
                this.rdbNumberConstant.Visible = false;
                this.nudNumberConstant.Visible = false;
                this.rdbNumberDataReg.Visible = false;
                this.lblNumberDataReg.Visible = false;
            }
        }
        /// <summary>
        /// Acts only when the constant radio becomes checked in MAINTENANCE or RTU slave.
        /// Unchecking is handled by the data-register radio's handler.
        /// </summary>
        private void rdbNumberConstant_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbNumberConstant.Checked &&
                (this.commMode == MAINTENANCE || this.commMode == MODBUS_RTU_SLAVE))
            {
                this.nudNumberConstant.Visible = true;
                this.lblNumberDataReg.Visible = false;
            }
        }

        /// <summary>
        /// Mirrors the label text chosen in ChangeCompornent for the current port, and swaps the
        /// constant field for that label.
        /// </summary>
        private void rdbNumberDataReg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbNumberDataReg.Checked)
            {
                this.lblNumberDataReg.Visible = true;
                this.nudNumberConstant.Visible = false;
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    if (this.currentPortNo == 1)
                    {
                        this.lblNumberDataReg.Text = "D8100";
                    }
                    else if (this.currentPortNo == 2)
                    {
                        this.lblNumberDataReg.Text = "D8102";
                    }
                    else if (this.currentPortNo == 3)
                    {
                        this.lblNumberDataReg.Text = "D8103";
                    }
                    else if (this.currentPortNo >= 4 && this.currentPortNo <= 9)
                    {
                        this.lblNumberDataReg.Text = GlobalFunctions.IncrementOperand("D8040", (uint)(this.currentPortNo - 4));
                    }
                    else if (this.currentPortNo >= 10 && this.currentPortNo <= 33)
                    {
                        this.lblNumberDataReg.Text = GlobalFunctions.IncrementOperand("D8735", (uint)(this.currentPortNo - 10));
                    }
                }
                else
                {
                    this.lblNumberDataReg.Text = ((this.currentPortNo == 2) ? "D8027" : "D8028");
                }
            }
        }

        /// <summary>
        /// Refills the baud combo with the 115200 lists for ports 3-7 and restores the previously
        /// selected index. Other ports keep the combo unchanged.
        /// </summary>
        internal void ShowBaudRate115200ForFC5A(int portNo)
        {
            int selectedIndex = cmbBaudRate.SelectedIndex;
            if (portNo >= 3 && portNo <= 7)
            {
                SetBaudRateCombo(commMode, true);
            }
            cmbBaudRate.SelectedIndex = selectedIndex;
        }

        private void btnModeSelectionInput_Click(object sender, EventArgs e)
        {
            // Opens the tag picker. The selected tag's name comes back through ShowSymbol.
            var tagNameEditor = new TagNameEditor(tagManager, -1);
            tagNameEditor.selectedTag = ShowSymbol;
            tagNameEditor.ShowDialog(this);
        }

        /// <summary>
        /// Callback for the picker. A null symbol (nothing chosen) leaves the text unchanged.
        /// </summary>
        public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
        {
            if (symbol != null)
            {
                txtModeSelectionInput.Text = symbol.GetTagName(false);
            }
        }

        /// <summary>
        /// Keeps the browse button's visibility tied to the text box that ModeSettings and
        /// ChangeCompornent show or hide.
        /// </summary>
        private void txtModeSelectionInput_VisibleChanged(object sender, EventArgs e)
        {
            btnModeSelectionInput.Visible = this.txtModeSelectionInput.Visible;
        }

        /// <summary>
        /// After the form is shown, the register controls appear only when the model supports them
        /// and the mode is RTU slave or USER. They are then placed under the last row that mode
        /// keeps visible.
        /// </summary>
        private void CommunicationParameterSettingsDialog_Shown(object sender, EventArgs e)
        {
            bool enable = PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister();
            if (enable && commMode != MODBUS_RTU_SLAVE && commMode != USER)
            {
                enable = false;
            }
            labelBRDataReg.Visible = enable;
            labelDBDataReg.Visible = enable;
            labelPBDataReg.Visible = enable;
            labelSBDataReg.Visible = enable;
            labelRTDataReg.Visible = enable;
            checkBoxEnablesSettingDataRegister.Visible = enable;
            tagTextBoxEnablesSettingDataRegister.Visible = enable;
            buttonEnablesSettingDataRegister.Visible = enable;
            labelRangeDataReg.Visible = enable;
            if (enable)
            {
                // RTU slave hides the data-bits and timeout labels that the address derivation
                // leaves blank. It stacks the controls under the stop bits, because ModeSettings
                // hid the timeout row.
                if (commMode == MODBUS_RTU_SLAVE)
                {
                    labelDBDataReg.Visible = false;
                    labelRTDataReg.Visible = false;
                    checkBoxEnablesSettingDataRegister.Left = lblStopBits.Left;
                    checkBoxEnablesSettingDataRegister.Top = lblStopBits.Bottom + 10;

                    tagTextBoxEnablesSettingDataRegister.Left = cmbStopBits.Left;
                    tagTextBoxEnablesSettingDataRegister.Top = cmbStopBits.Bottom + 10;
                    buttonEnablesSettingDataRegister.Left = btnModeSelectionInput.Left;
                    buttonEnablesSettingDataRegister.Top = tagTextBoxEnablesSettingDataRegister.Top + 2;
                    labelRangeDataReg.Left = tagTextBoxEnablesSettingDataRegister.Left;
                    labelRangeDataReg.Top = tagTextBoxEnablesSettingDataRegister.Bottom + 3;
                }
                else if (commMode == USER)
                {
                    // USER keeps the timeout row, so the controls go below it.
                    checkBoxEnablesSettingDataRegister.Left = lblReceiveTimeout.Left;
                    checkBoxEnablesSettingDataRegister.Top = lblReceiveTimeout.Bottom + 10;

                    tagTextBoxEnablesSettingDataRegister.Left = nudReceiveTimeout.Left;
                    tagTextBoxEnablesSettingDataRegister.Top = nudReceiveTimeout.Bottom + 10;
                    buttonEnablesSettingDataRegister.Left = btnModeSelectionInput.Left;
                    buttonEnablesSettingDataRegister.Top = tagTextBoxEnablesSettingDataRegister.Top + 2;
                    labelRangeDataReg.Left = tagTextBoxEnablesSettingDataRegister.Left;
                    labelRangeDataReg.Top = tagTextBoxEnablesSettingDataRegister.Bottom + 3;
                }
            }
        }

        /// <summary>
        /// The text box, browse button and all address labels are enabled only while the check box
        /// is ticked.
        /// </summary>
        private void checkBoxEnablesSettingDataRegister_CheckedChanged(object sender, EventArgs e)
        {
            tagTextBoxEnablesSettingDataRegister.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            buttonEnablesSettingDataRegister.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            labelRangeDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;

            labelBRDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            labelDBDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            labelPBDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            labelSBDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;
            labelRTDataReg.Enabled = checkBoxEnablesSettingDataRegister.Checked;

        }

        private void buttonEnablesSettingDataRegister_Click(object sender, EventArgs e)
        {
            // Same picker as the mode selection input, but the chosen name goes to the register
            // text box.
            var tagNameEditor = new TagNameEditor(tagManager, -1);
            tagNameEditor.selectedTag = ShowSymbolEnablesSettingDataRegister;
            tagNameEditor.ShowDialog(this);
        }

        /// <summary>
        /// Writes the chosen tag name. Its TextChanged handler then recomputes the address labels.
        /// </summary>
        public void ShowSymbolEnablesSettingDataRegister(ISymbol symbol, int a_symbolSourceId)
        {
            if (symbol != null)
            {
                tagTextBoxEnablesSettingDataRegister.Text = symbol.GetTagName(false);
            }
        }

        /// <summary>
        /// On leaving the box, the entry is checked with the same rule as in Load. A normalised
        /// address is written back, and the labels use the same offsets (1, 2, 3, 4, 6 within the
        /// block, or 1, 3, 4 for RTU slave).
        /// </summary>
        private void tagTextBoxEnablesSettingDataRegister_Leave(object sender, EventArgs e)
        {
            string adjustedAddressOut = string.Empty;
            string assignedLastAddressOut = string.Empty;
            EnumAddressCheckAndChangeResult result = HelperFunctions.DeviceAddressCheckAndChange(tagManager, tagTextBoxEnablesSettingDataRegister.Text,
                                                                                                 ref adjustedAddressOut, ref assignedLastAddressOut, 8, new List<EnumOperandTypes>() { EnumOperandTypes.DataRegister });
            if (!string.IsNullOrEmpty(adjustedAddressOut))
            {
                tagTextBoxEnablesSettingDataRegister.Text = adjustedAddressOut;
            }
            if (result == EnumAddressCheckAndChangeResult.Success)
            {
                if (commMode == MODBUS_RTU_SLAVE)
                {
                    labelBRDataReg.Text = GlobalFunctions.IncrementOperand(assignedLastAddressOut, 1);
                    labelDBDataReg.Text = string.Empty;
                    labelPBDataReg.Text = GlobalFunctions.IncrementOperand(labelBRDataReg.Text, 2);
                    labelSBDataReg.Text = GlobalFunctions.IncrementOperand(labelPBDataReg.Text, 1);
                    labelRTDataReg.Text = string.Empty;
                    string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_1");
                    labelRangeDataReg.Text = string.Format(mlsMessage, assignedLastAddressOut, GlobalFunctions.IncrementOperand(assignedLastAddressOut, 7));
                }
                else
                {
                    labelBRDataReg.Text = GlobalFunctions.IncrementOperand(assignedLastAddressOut, 1);
                    labelDBDataReg.Text = GlobalFunctions.IncrementOperand(labelBRDataReg.Text, 1);
                    labelPBDataReg.Text = GlobalFunctions.IncrementOperand(labelDBDataReg.Text, 1);
                    labelSBDataReg.Text = GlobalFunctions.IncrementOperand(labelPBDataReg.Text, 1);
                    labelRTDataReg.Text = GlobalFunctions.IncrementOperand(labelSBDataReg.Text, 2);
                    string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_1");
                    labelRangeDataReg.Text = string.Format(mlsMessage, assignedLastAddressOut, GlobalFunctions.IncrementOperand(assignedLastAddressOut, 7));
                }
            }
            else if (result == EnumAddressCheckAndChangeResult.InvalidModel)
            {
                labelBRDataReg.Text = string.Empty;
                labelDBDataReg.Text = string.Empty;
                labelPBDataReg.Text = string.Empty;
                labelSBDataReg.Text = string.Empty;
                labelRTDataReg.Text = string.Empty;
                string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_2");
                labelRangeDataReg.Text = string.Format(mlsMessage, assignedLastAddressOut);
            }
            else
            {
                labelBRDataReg.Text = string.Empty;
                labelDBDataReg.Text = string.Empty;
                labelPBDataReg.Text = string.Empty;
                labelSBDataReg.Text = string.Empty;
                labelRTDataReg.Text = string.Empty;
                string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_1");
                labelRangeDataReg.Text = string.Format(mlsMessage, "", "");
            }
        }

        /// <summary>
        /// Refreshes the labels on every keystroke with the same checks and offsets as Load. It
        /// never rewrites the text, which is left to the Leave handler.
        /// </summary>
        private void tagTextBoxEnablesSettingDataRegister_TextChanged(object sender, EventArgs e)
        {
            string adjustedAddressOut = string.Empty;
            string assignedLastAddressOut = string.Empty;
            EnumAddressCheckAndChangeResult result = HelperFunctions.DeviceAddressCheckAndChange(tagManager, tagTextBoxEnablesSettingDataRegister.Text,
                                                                                                 ref adjustedAddressOut, ref assignedLastAddressOut, 8, new List<EnumOperandTypes>() { EnumOperandTypes.DataRegister });
            if (result == EnumAddressCheckAndChangeResult.Success)
            {
                if (commMode == MODBUS_RTU_SLAVE)
                {
                    labelBRDataReg.Text = GlobalFunctions.IncrementOperand(assignedLastAddressOut, 1);
                    labelDBDataReg.Text = string.Empty;
                    labelPBDataReg.Text = GlobalFunctions.IncrementOperand(labelBRDataReg.Text, 2);
                    labelSBDataReg.Text = GlobalFunctions.IncrementOperand(labelPBDataReg.Text, 1);
                    labelRTDataReg.Text = string.Empty;
                    string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_1");
                    labelRangeDataReg.Text = string.Format(mlsMessage, assignedLastAddressOut, GlobalFunctions.IncrementOperand(assignedLastAddressOut, 7));
                }
                else
                {
                    labelBRDataReg.Text = GlobalFunctions.IncrementOperand(assignedLastAddressOut, 1);
                    labelDBDataReg.Text = GlobalFunctions.IncrementOperand(labelBRDataReg.Text, 1);
                    labelPBDataReg.Text = GlobalFunctions.IncrementOperand(labelDBDataReg.Text, 1);
                    labelSBDataReg.Text = GlobalFunctions.IncrementOperand(labelPBDataReg.Text, 1);
                    labelRTDataReg.Text = GlobalFunctions.IncrementOperand(labelSBDataReg.Text, 2);
                    string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_1");
                    labelRangeDataReg.Text = string.Format(mlsMessage, assignedLastAddressOut, GlobalFunctions.IncrementOperand(assignedLastAddressOut, 7));
                }
            }
            else if (result == EnumAddressCheckAndChangeResult.InvalidModel)
            {
                labelBRDataReg.Text = string.Empty;
                labelDBDataReg.Text = string.Empty;
                labelPBDataReg.Text = string.Empty;
                labelSBDataReg.Text = string.Empty;
                labelRTDataReg.Text = string.Empty;
                string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_2");
                labelRangeDataReg.Text = string.Format(mlsMessage, assignedLastAddressOut);
            }
            else
            {
                labelBRDataReg.Text = string.Empty;
                labelDBDataReg.Text = string.Empty;
                labelPBDataReg.Text = string.Empty;
                labelSBDataReg.Text = string.Empty;
                labelRTDataReg.Text = string.Empty;
                string mlsMessage = xmlResourceManager.GetMLString("OCCUPIED_DEVICE_ADDRESS_1");
                labelRangeDataReg.Text = string.Format(mlsMessage, "", "");
            }
        }

        /// <summary>
        /// Standard form disposal: the designer container is released only for an explicit dispose,
        /// then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the controls, sets nudReceiveTimeout to 0..255 and
        /// nudDeviceNo to 0..100 (SetBaudRateCombo later narrows the latter), makes OK the accept
        /// button and Cancel the cancel button, and wires the handlers, including
        /// chkModeSelectionInput's CheckedChanged to chkModeSelectionInput_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBaudRate = new DevComponents.DotNetBar.LabelX();
            this.lblDataBits = new DevComponents.DotNetBar.LabelX();
            this.lblParity = new DevComponents.DotNetBar.LabelX();
            this.lblStopBits = new DevComponents.DotNetBar.LabelX();
            this.lblReceiveTimeout = new DevComponents.DotNetBar.LabelX();
            this.lblDeviceNo = new DevComponents.DotNetBar.LabelX();
            this.lblModeSelectionInput = new DevComponents.DotNetBar.LabelX();
            this.btnDefault = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.cmbParity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbStopBits = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.nudReceiveTimeout = new DevComponents.Editors.IntegerInput();
            this.nudDeviceNo = new DevComponents.Editors.IntegerInput();
            this.txtModeSelectionInput = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.cmbDataBits = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbBaudRate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkModeSelectionInput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbNumberConstant = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbNumberDataReg = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nudNumberConstant = new DevComponents.Editors.IntegerInput();
            this.lblNumberDataReg = new DevComponents.DotNetBar.LabelX();
            this.btnModeSelectionInput = new DevComponents.DotNetBar.ButtonX();
            this.labelBRDataReg = new DevComponents.DotNetBar.LabelX();
            this.labelDBDataReg = new DevComponents.DotNetBar.LabelX();
            this.labelPBDataReg = new DevComponents.DotNetBar.LabelX();
            this.labelSBDataReg = new DevComponents.DotNetBar.LabelX();
            this.labelRTDataReg = new DevComponents.DotNetBar.LabelX();
            this.checkBoxEnablesSettingDataRegister = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonEnablesSettingDataRegister = new DevComponents.DotNetBar.ButtonX();
            this.tagTextBoxEnablesSettingDataRegister = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.labelRangeDataReg = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.nudReceiveTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberConstant)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.BackColor = System.Drawing.SystemColors.Control;
            this.lblBaudRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBaudRate.Location = new System.Drawing.Point(34, 14);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(91, 17);
            this.lblBaudRate.TabIndex = 0;
            this.lblBaudRate.Tag = "TXT=BAUD_RATE_BPS_0;";
            this.lblBaudRate.Text = "Baud Rate (bps):";
            // 
            // lblDataBits
            // 
            this.lblDataBits.AutoSize = true;
            this.lblDataBits.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataBits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataBits.Location = new System.Drawing.Point(35, 44);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Size = new System.Drawing.Size(55, 17);
            this.lblDataBits.TabIndex = 3;
            this.lblDataBits.Tag = "TXT=DATA_BITS_0;";
            this.lblDataBits.Text = "Data Bits:";
            // 
            // lblParity
            // 
            this.lblParity.AutoSize = true;
            this.lblParity.BackColor = System.Drawing.SystemColors.Control;
            this.lblParity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblParity.Location = new System.Drawing.Point(35, 74);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(38, 17);
            this.lblParity.TabIndex = 6;
            this.lblParity.Tag = "TXT=PARITY_0;";
            this.lblParity.Text = "Parity:";
            // 
            // lblStopBits
            // 
            this.lblStopBits.AutoSize = true;
            this.lblStopBits.BackColor = System.Drawing.SystemColors.Control;
            this.lblStopBits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStopBits.Location = new System.Drawing.Point(35, 102);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new System.Drawing.Size(54, 17);
            this.lblStopBits.TabIndex = 9;
            this.lblStopBits.Tag = "TXT=STOP_BITS_0;";
            this.lblStopBits.Text = "Stop Bits:";
            // 
            // lblReceiveTimeout
            // 
            this.lblReceiveTimeout.AutoSize = true;
            this.lblReceiveTimeout.BackColor = System.Drawing.SystemColors.Control;
            this.lblReceiveTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReceiveTimeout.Location = new System.Drawing.Point(35, 132);
            this.lblReceiveTimeout.Name = "lblReceiveTimeout";
            this.lblReceiveTimeout.Size = new System.Drawing.Size(132, 17);
            this.lblReceiveTimeout.TabIndex = 12;
            this.lblReceiveTimeout.Tag = "TXT=RECEIVE_TIMEOUT_1;";
            this.lblReceiveTimeout.Text = "Receive Timeout (10ms):";
            // 
            // lblDeviceNo
            // 
            this.lblDeviceNo.AutoSize = true;
            this.lblDeviceNo.BackColor = System.Drawing.SystemColors.Control;
            this.lblDeviceNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceNo.Location = new System.Drawing.Point(35, 164);
            this.lblDeviceNo.Name = "lblDeviceNo";
            this.lblDeviceNo.Size = new System.Drawing.Size(95, 17);
            this.lblDeviceNo.TabIndex = 19;
            this.lblDeviceNo.Tag = "TXT=DEVICE_NUMBER_0;";
            this.lblDeviceNo.Text = "Network Number:";
            // 
            // lblModeSelectionInput
            // 
            this.lblModeSelectionInput.AutoSize = true;
            this.lblModeSelectionInput.BackColor = System.Drawing.SystemColors.Control;
            this.lblModeSelectionInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModeSelectionInput.Location = new System.Drawing.Point(34, 241);
            this.lblModeSelectionInput.Name = "lblModeSelectionInput";
            this.lblModeSelectionInput.Size = new System.Drawing.Size(116, 17);
            this.lblModeSelectionInput.TabIndex = 28;
            this.lblModeSelectionInput.Tag = "TXT=MODE_SELECTION_INPUT_0;";
            this.lblModeSelectionInput.Text = "Mode Selection Input:";
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDefault.Location = new System.Drawing.Point(16, 281);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(106, 24);
            this.btnDefault.TabIndex = 29;
            this.btnDefault.Tag = "TXT=DEFAULT_1;";
            this.btnDefault.Text = "&Default";
            this.btnDefault.ThemeAware = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(403, 281);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(317, 281);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 30;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbParity
            // 
            this.cmbParity.DisplayMember = "Text";
            this.cmbParity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.ItemHeight = 15;
            this.cmbParity.Location = new System.Drawing.Point(316, 68);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(81, 21);
            this.cmbParity.TabIndex = 7;
            // 
            // cmbStopBits
            // 
            this.cmbStopBits.DisplayMember = "Text";
            this.cmbStopBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits.FormattingEnabled = true;
            this.cmbStopBits.ItemHeight = 15;
            this.cmbStopBits.Location = new System.Drawing.Point(316, 98);
            this.cmbStopBits.Name = "cmbStopBits";
            this.cmbStopBits.Size = new System.Drawing.Size(80, 21);
            this.cmbStopBits.TabIndex = 10;
            // 
            // nudReceiveTimeout
            // 
            this.nudReceiveTimeout.AutoOverwrite = true;
            this.nudReceiveTimeout.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudReceiveTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudReceiveTimeout.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.nudReceiveTimeout.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudReceiveTimeout.Location = new System.Drawing.Point(316, 128);
            this.nudReceiveTimeout.MaxValue = 255;
            this.nudReceiveTimeout.MinValue = 0;
            this.nudReceiveTimeout.Name = "nudReceiveTimeout";
            this.nudReceiveTimeout.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudReceiveTimeout.ShowUpDown = true;
            this.nudReceiveTimeout.Size = new System.Drawing.Size(80, 21);
            this.nudReceiveTimeout.TabIndex = 13;
            this.nudReceiveTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudReceiveTimeout_KeyPress);
            // 
            // nudDeviceNo
            // 
            this.nudDeviceNo.AutoOverwrite = true;
            this.nudDeviceNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudDeviceNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudDeviceNo.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.nudDeviceNo.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudDeviceNo.Location = new System.Drawing.Point(316, 158);
            this.nudDeviceNo.MaxValue = 100;
            this.nudDeviceNo.MinValue = 0;
            this.nudDeviceNo.Name = "nudDeviceNo";
            this.nudDeviceNo.ShowUpDown = true;
            this.nudDeviceNo.Size = new System.Drawing.Size(80, 21);
            this.nudDeviceNo.TabIndex = 20;
            // 
            // txtModeSelectionInput
            // 
            this.txtModeSelectionInput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtModeSelectionInput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtModeSelectionInput.Border.Class = "TextBoxBorder";
            this.txtModeSelectionInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtModeSelectionInput.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtModeSelectionInput.IsExistAutoCompListData = false;
            this.txtModeSelectionInput.IsItemSelectedEnter = false;
            this.txtModeSelectionInput.Location = new System.Drawing.Point(316, 243);
            this.txtModeSelectionInput.MaxLength = 20;
            this.txtModeSelectionInput.Name = "txtModeSelectionInput";
            this.txtModeSelectionInput.Size = new System.Drawing.Size(80, 21);
            this.txtModeSelectionInput.TabIndex = 26;
            this.txtModeSelectionInput.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.txtModeSelectionInput.WatermarkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtModeSelectionInput.VisibleChanged += new System.EventHandler(this.txtModeSelectionInput_VisibleChanged);
            this.txtModeSelectionInput.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtModeSelectionInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtModeSelectionInput_KeyDown);
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.DisplayMember = "Text";
            this.cmbDataBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits.FormattingEnabled = true;
            this.cmbDataBits.ItemHeight = 15;
            this.cmbDataBits.Location = new System.Drawing.Point(317, 40);
            this.cmbDataBits.Name = "cmbDataBits";
            this.cmbDataBits.Size = new System.Drawing.Size(80, 21);
            this.cmbDataBits.TabIndex = 4;
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DisplayMember = "Text";
            this.cmbBaudRate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.ItemHeight = 15;
            this.cmbBaudRate.Location = new System.Drawing.Point(316, 10);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(81, 21);
            this.cmbBaudRate.TabIndex = 1;
            // 
            // chkModeSelectionInput
            // 
            this.chkModeSelectionInput.BackColor = System.Drawing.SystemColors.Control;
            this.chkModeSelectionInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkModeSelectionInput.Location = new System.Drawing.Point(16, 243);
            this.chkModeSelectionInput.Name = "chkModeSelectionInput";
            this.chkModeSelectionInput.Size = new System.Drawing.Size(220, 23);
            this.chkModeSelectionInput.TabIndex = 25;
            this.chkModeSelectionInput.Tag = "TXT=MODE_SELECTION_INPUT_0;";
            this.chkModeSelectionInput.Text = "Mode Selection Input:";
            this.chkModeSelectionInput.CheckedChanged += new System.EventHandler(this.chkModeSelectionInput_Click);
            // 
            // rdbNumberConstant
            // 
            this.rdbNumberConstant.AutoSize = true;
            this.rdbNumberConstant.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbNumberConstant.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbNumberConstant.Location = new System.Drawing.Point(57, 188);
            this.rdbNumberConstant.Name = "rdbNumberConstant";
            this.rdbNumberConstant.Size = new System.Drawing.Size(74, 17);
            this.rdbNumberConstant.TabIndex = 21;
            this.rdbNumberConstant.TabStop = false;
            this.rdbNumberConstant.Tag = "TXT=NETWORK_NUMBER_CONSTANT_0;";
            this.rdbNumberConstant.Text = "Constant:";
            this.rdbNumberConstant.CheckedChanged += new System.EventHandler(this.rdbNumberConstant_CheckedChanged);
            // 
            // rdbNumberDataReg
            // 
            this.rdbNumberDataReg.AutoSize = true;
            this.rdbNumberDataReg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbNumberDataReg.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbNumberDataReg.Location = new System.Drawing.Point(56, 216);
            this.rdbNumberDataReg.Name = "rdbNumberDataReg";
            this.rdbNumberDataReg.Size = new System.Drawing.Size(98, 17);
            this.rdbNumberDataReg.TabIndex = 23;
            this.rdbNumberDataReg.TabStop = false;
            this.rdbNumberDataReg.Tag = "TXT=NETWORK_NUMBER_DATA_REG_0;";
            this.rdbNumberDataReg.Text = "Data Register:";
            this.rdbNumberDataReg.CheckedChanged += new System.EventHandler(this.rdbNumberDataReg_CheckedChanged);
            // 
            // nudNumberConstant
            // 
            this.nudNumberConstant.AutoOverwrite = true;
            this.nudNumberConstant.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudNumberConstant.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudNumberConstant.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudNumberConstant.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudNumberConstant.Location = new System.Drawing.Point(317, 186);
            this.nudNumberConstant.Name = "nudNumberConstant";
            this.nudNumberConstant.ShowUpDown = true;
            this.nudNumberConstant.Size = new System.Drawing.Size(80, 21);
            this.nudNumberConstant.TabIndex = 22;
            // 
            // lblNumberDataReg
            // 
            this.lblNumberDataReg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNumberDataReg.Location = new System.Drawing.Point(265, 214);
            this.lblNumberDataReg.Name = "lblNumberDataReg";
            this.lblNumberDataReg.Size = new System.Drawing.Size(75, 23);
            this.lblNumberDataReg.TabIndex = 24;
            // 
            // btnModeSelectionInput
            // 
            this.btnModeSelectionInput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnModeSelectionInput.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnModeSelectionInput.Location = new System.Drawing.Point(376, 245);
            this.btnModeSelectionInput.Name = "btnModeSelectionInput";
            this.btnModeSelectionInput.Size = new System.Drawing.Size(18, 17);
            this.btnModeSelectionInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnModeSelectionInput.TabIndex = 27;
            this.btnModeSelectionInput.Text = "...";
            this.btnModeSelectionInput.Click += new System.EventHandler(this.btnModeSelectionInput_Click);
            // 
            // labelBRDataReg
            // 
            this.labelBRDataReg.AutoSize = true;
            this.labelBRDataReg.BackColor = System.Drawing.SystemColors.Control;
            this.labelBRDataReg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelBRDataReg.Location = new System.Drawing.Point(403, 14);
            this.labelBRDataReg.Name = "labelBRDataReg";
            this.labelBRDataReg.Size = new System.Drawing.Size(45, 17);
            this.labelBRDataReg.TabIndex = 2;
            this.labelBRDataReg.Tag = "";
            this.labelBRDataReg.Text = "address";
            // 
            // labelDBDataReg
            // 
            this.labelDBDataReg.AutoSize = true;
            this.labelDBDataReg.BackColor = System.Drawing.SystemColors.Control;
            this.labelDBDataReg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDBDataReg.Location = new System.Drawing.Point(403, 44);
            this.labelDBDataReg.Name = "labelDBDataReg";
            this.labelDBDataReg.Size = new System.Drawing.Size(45, 17);
            this.labelDBDataReg.TabIndex = 5;
            this.labelDBDataReg.Tag = "";
            this.labelDBDataReg.Text = "address";
            // 
            // labelPBDataReg
            // 
            this.labelPBDataReg.AutoSize = true;
            this.labelPBDataReg.BackColor = System.Drawing.SystemColors.Control;
            this.labelPBDataReg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPBDataReg.Location = new System.Drawing.Point(403, 74);
            this.labelPBDataReg.Name = "labelPBDataReg";
            this.labelPBDataReg.Size = new System.Drawing.Size(45, 17);
            this.labelPBDataReg.TabIndex = 8;
            this.labelPBDataReg.Tag = "";
            this.labelPBDataReg.Text = "address";
            // 
            // labelSBDataReg
            // 
            this.labelSBDataReg.AutoSize = true;
            this.labelSBDataReg.BackColor = System.Drawing.SystemColors.Control;
            this.labelSBDataReg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSBDataReg.Location = new System.Drawing.Point(403, 102);
            this.labelSBDataReg.Name = "labelSBDataReg";
            this.labelSBDataReg.Size = new System.Drawing.Size(45, 17);
            this.labelSBDataReg.TabIndex = 11;
            this.labelSBDataReg.Tag = "";
            this.labelSBDataReg.Text = "address";
            // 
            // labelRTDataReg
            // 
            this.labelRTDataReg.AutoSize = true;
            this.labelRTDataReg.BackColor = System.Drawing.SystemColors.Control;
            this.labelRTDataReg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRTDataReg.Location = new System.Drawing.Point(403, 132);
            this.labelRTDataReg.Name = "labelRTDataReg";
            this.labelRTDataReg.Size = new System.Drawing.Size(45, 17);
            this.labelRTDataReg.TabIndex = 14;
            this.labelRTDataReg.Tag = "";
            this.labelRTDataReg.Text = "address";
            // 
            // checkBoxEnablesSettingDataRegister
            // 
            this.checkBoxEnablesSettingDataRegister.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxEnablesSettingDataRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEnablesSettingDataRegister.Location = new System.Drawing.Point(158, 214);
            this.checkBoxEnablesSettingDataRegister.Name = "checkBoxEnablesSettingDataRegister";
            this.checkBoxEnablesSettingDataRegister.Size = new System.Drawing.Size(279, 21);
            this.checkBoxEnablesSettingDataRegister.TabIndex = 15;
            this.checkBoxEnablesSettingDataRegister.Tag = "TXT=ENABLES_SETTING_DATA_REGISTER_0;";
            this.checkBoxEnablesSettingDataRegister.Text = "Enables setting by data register:";
            this.checkBoxEnablesSettingDataRegister.CheckedChanged += new System.EventHandler(this.checkBoxEnablesSettingDataRegister_CheckedChanged);
            // 
            // buttonEnablesSettingDataRegister
            // 
            this.buttonEnablesSettingDataRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonEnablesSettingDataRegister.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonEnablesSettingDataRegister.Location = new System.Drawing.Point(379, 216);
            this.buttonEnablesSettingDataRegister.Name = "buttonEnablesSettingDataRegister";
            this.buttonEnablesSettingDataRegister.Size = new System.Drawing.Size(18, 17);
            this.buttonEnablesSettingDataRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonEnablesSettingDataRegister.TabIndex = 17;
            this.buttonEnablesSettingDataRegister.Text = "...";
            this.buttonEnablesSettingDataRegister.Click += new System.EventHandler(this.buttonEnablesSettingDataRegister_Click);
            // 
            // tagTextBoxEnablesSettingDataRegister
            // 
            this.tagTextBoxEnablesSettingDataRegister.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tagTextBoxEnablesSettingDataRegister.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tagTextBoxEnablesSettingDataRegister.Border.Class = "TextBoxBorder";
            this.tagTextBoxEnablesSettingDataRegister.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tagTextBoxEnablesSettingDataRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tagTextBoxEnablesSettingDataRegister.IsExistAutoCompListData = false;
            this.tagTextBoxEnablesSettingDataRegister.IsItemSelectedEnter = false;
            this.tagTextBoxEnablesSettingDataRegister.Location = new System.Drawing.Point(318, 214);
            this.tagTextBoxEnablesSettingDataRegister.MaxLength = 20;
            this.tagTextBoxEnablesSettingDataRegister.Name = "tagTextBoxEnablesSettingDataRegister";
            this.tagTextBoxEnablesSettingDataRegister.Size = new System.Drawing.Size(80, 21);
            this.tagTextBoxEnablesSettingDataRegister.TabIndex = 16;
            this.tagTextBoxEnablesSettingDataRegister.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.tagTextBoxEnablesSettingDataRegister.WatermarkColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tagTextBoxEnablesSettingDataRegister.TextChanged += new System.EventHandler(this.tagTextBoxEnablesSettingDataRegister_TextChanged);
            this.tagTextBoxEnablesSettingDataRegister.Leave += new System.EventHandler(this.tagTextBoxEnablesSettingDataRegister_Leave);
            // 
            // labelRangeDataReg
            // 
            this.labelRangeDataReg.AutoSize = true;
            this.labelRangeDataReg.BackColor = System.Drawing.SystemColors.Control;
            this.labelRangeDataReg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRangeDataReg.Location = new System.Drawing.Point(318, 237);
            this.labelRangeDataReg.Name = "labelRangeDataReg";
            this.labelRangeDataReg.Size = new System.Drawing.Size(45, 17);
            this.labelRangeDataReg.TabIndex = 18;
            this.labelRangeDataReg.Tag = "";
            this.labelRangeDataReg.Text = "address";
            // 
            // CommunicationParameterSettingsDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(498, 317);
            this.Controls.Add(this.labelRangeDataReg);
            this.Controls.Add(this.buttonEnablesSettingDataRegister);
            this.Controls.Add(this.tagTextBoxEnablesSettingDataRegister);
            this.Controls.Add(this.checkBoxEnablesSettingDataRegister);
            this.Controls.Add(this.labelRTDataReg);
            this.Controls.Add(this.labelSBDataReg);
            this.Controls.Add(this.labelPBDataReg);
            this.Controls.Add(this.labelDBDataReg);
            this.Controls.Add(this.labelBRDataReg);
            this.Controls.Add(this.btnModeSelectionInput);
            this.Controls.Add(this.lblNumberDataReg);
            this.Controls.Add(this.nudNumberConstant);
            this.Controls.Add(this.rdbNumberDataReg);
            this.Controls.Add(this.rdbNumberConstant);
            this.Controls.Add(this.cmbBaudRate);
            this.Controls.Add(this.chkModeSelectionInput);
            this.Controls.Add(this.cmbDataBits);
            this.Controls.Add(this.lblModeSelectionInput);
            this.Controls.Add(this.nudDeviceNo);
            this.Controls.Add(this.nudReceiveTimeout);
            this.Controls.Add(this.cmbStopBits);
            this.Controls.Add(this.txtModeSelectionInput);
            this.Controls.Add(this.lblBaudRate);
            this.Controls.Add(this.cmbParity);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblDeviceNo);
            this.Controls.Add(this.lblReceiveTimeout);
            this.Controls.Add(this.lblStopBits);
            this.Controls.Add(this.lblParity);
            this.Controls.Add(this.lblDataBits);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommunicationParameterSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=COMMUNICATION_PARAMETERS_0;";
            this.Text = "Communication Parameters";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CommunicationParameterSettingsDialog_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CommunicationParameterSettingsDialog_Load);
            this.Shown += new System.EventHandler(this.CommunicationParameterSettingsDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nudReceiveTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberConstant)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
