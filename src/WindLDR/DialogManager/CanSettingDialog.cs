/*
 * Lets the user edit the J1939 settings of a CAN port and writes them back to the same port object
 * only when OK passes validation. The constructor copies the port's values into the controls. The
 * baud rate type list enables either the fixed rate list or the register box. The PGN groups
 * button edits the static group set through PGNManager. On OK, a chosen register is resolved
 * through the tag provider and checked to be a data register, and the device name is parsed as
 * hex; a failure shows a message and keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// J1939 settings of the CAN port: baud rate (a fixed 250 or 500 kbps, or read from a data
    /// register), the port's own address and device name, and the PGN groups (PGNManager). The
    /// controller application list of the port is kept as given.
    /// </summary>
    public class CanSettingDialog : Form
    {
        /// <summary>PGN groups edited here; the caller takes them when the settings have none.</summary>
        public static IPGNGroups pgnGourps;

        /// <summary>
        /// Used only on OK, to resolve the register text before it is validated.
        /// </summary>
        private readonly ITagProvider tagManager;
        private ComboBoxEx cmbBaudRateType;
        private ComboBoxEx cmbFixedBaudRate;
        private TextBoxX txtBaudRateRegister;
        private IntegerInput nudAddress;
        private TextBoxX txtDeviceName;
        private ButtonX btnPGNGroups;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        public CanSettingDialog(ICanPort canPort, IPGNGroups pgnGroups, ITagProvider tagManager)
        {
            this.tagManager = tagManager;
            // With no port given, a new CanPortJ1939 is edited, so CanPort is never null
            // afterwards.
            CanPort = canPort ?? new CanPortJ1939();
            // Kept in the static field because PGNManager receives it by ref and may assign a new
            // set to it.
            pgnGourps = pgnGroups;
            InitializeComponent();
            // Any type other than DATA_REGISTER shows as fixed value (index 0), and any rate other
            // than 500 kbps shows as 250 kbps.
            cmbBaudRateType.SelectedIndex = CanPort.TypeOfBaudRate == CanPortJ1939.DATA_REGISTER ? 1 : 0;
            cmbFixedBaudRate.SelectedIndex = CanPort.FixedValueOfBaudRate == CanPortJ1939.BAUD_RATE_500KBPS ? 1 : 0;
            // The register number is padded to four digits, e.g. 12 shows as D0012.
            txtBaudRateRegister.Text = "D" + CanPort.BaudRateRegister.ToString("0000");
            nudAddress.Value = CanPort.Address;
            // Shown as 16 uppercase hex digits, e.g. 0x1A gives 000000000000001A, which fits the
            // 16 character limit of the box.
            txtDeviceName.Text = CanPort.DeviceName.ToString("X16");
            // Brings the enabled state of the two baud rate inputs in line with the type just
            // loaded.
            cmbBaudRateType_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>The CAN port settings, changed on OK.</summary>
        public ICanPort CanPort { get; private set; }

        private void cmbBaudRateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbFixedBaudRate.Enabled = cmbBaudRateType.SelectedIndex == 0;
            txtBaudRateRegister.Enabled = cmbBaudRateType.SelectedIndex == 1;
        }

        private void btnPGNGroups_Click(object sender, EventArgs e)
        {
            // The group set is passed by ref, so whatever PGNManager assigns stays in pgnGourps
            // even if this dialog is cancelled afterwards.
            using (PGNManager dialog = new PGNManager(ref pgnGourps, true))
            {
                dialog.ShowDialog(this);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string message = null;
            ulong deviceName = 0;
            // Uppercased after conversion, so the checks below treat typed d0100 the same as
            // D0100.
            string register = HelperFunctions.ConvertAllocationNumber(tagManager, txtBaudRateRegister.Text).ToUpperInvariant();
            // The register is checked only when the data register type is chosen; with a fixed
            // rate, only the device name is checked.
            if (cmbBaudRateType.SelectedIndex == 1 && (!GlobalFunctions.IsValidAllocationNumber(register) ||
                GlobalFunctions.GetOperandType(register) != WindLDR.Globals.Enums.EnumOperandTypes.DataRegister))
            {
                message = XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC",
                    "Device address '%s' is not valid for the selected PLC.").Replace("%s", txtBaudRateRegister.Text);
            }
            else if (!ulong.TryParse(txtDeviceName.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out deviceName))
            {
                message = XMLResourceManager.Default.GetMLString("CAN_DEVICE_NAME_INVALID_0", "Enter the device name as up to 16 hexadecimal digits.");
            }
            if (message != null)
            {
                MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // None stops the close that the OK button's DialogResult would otherwise cause, so
                // the user can correct the input.
                DialogResult = DialogResult.None;
                return;
            }
            // Reached only when both checks passed; the port is changed here and nowhere else, so
            // Cancel leaves it as it was.
            CanPort.TypeOfBaudRate = cmbBaudRateType.SelectedIndex == 1 ? CanPortJ1939.DATA_REGISTER : CanPortJ1939.FIXED_VALUE;
            // Only the field of the chosen type is written; the other keeps its earlier value.
            if (cmbBaudRateType.SelectedIndex == 1)
                CanPort.BaudRateRegister = (uint)new WindLDR.DataClasses.Online.MonitorOperand(register).AllocationNumber;
            else
                CanPort.FixedValueOfBaudRate = cmbFixedBaudRate.SelectedIndex == 1 ? CanPortJ1939.BAUD_RATE_500KBPS : CanPortJ1939.BAUD_RATE_250KBPS;
            // MinValue 0 and MaxValue 255 on the input keep the value in byte range.
            CanPort.Address = (byte)nudAddress.Value;
            // Holds the value TryParse produced, e.g. FF gives 255; an empty box fails TryParse
            // and never gets here.
            CanPort.DeviceName = deviceName;
        }

        private void InitializeComponent()
        {
            XMLResourceManager res = XMLResourceManager.Default;
            cmbBaudRateType = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
            cmbBaudRateType.Items.AddRange(new object[] { res.GetMLString("IDS_FIXED_VALUE", "Fixed Value"), res.GetMLString("IDS_DATA_REGISTER", "Data Register") });
            cmbFixedBaudRate = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
            cmbFixedBaudRate.Items.AddRange(new object[] { "250 kbps", "500 kbps" });
            txtBaudRateRegister = new TextBoxX { Width = 140 };
            nudAddress = new IntegerInput { MinValue = 0, MaxValue = 255, ShowUpDown = true, Width = 140 };
            txtDeviceName = new TextBoxX { Width = 140, MaxLength = 16 };
            btnPGNGroups = new ButtonX { Text = res.GetMLString("PGN_GROUPS_0", "PGN Groups..."), AutoSize = true };
            btnOK = new ButtonX { Text = res.GetMLString("IDS_OK", "OK"), DialogResult = DialogResult.OK };
            btnCancel = new ButtonX { Text = res.GetMLString("IDS_CANCEL", "Cancel"), DialogResult = DialogResult.Cancel };
            cmbBaudRateType.SelectedIndexChanged += cmbBaudRateType_SelectedIndexChanged;
            btnPGNGroups.Click += btnPGNGroups_Click;
            btnOK.Click += btnOK_Click;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            string[] labels = { res.GetMLString("IDS_BAUD_RATE", "Baud Rate"), res.GetMLString("IDS_FIXED_VALUE", "Fixed Value"),
                res.GetMLString("IDS_DATA_REGISTER", "Data Register"), res.GetMLString("CAN_ADDRESS_0", "Address"), res.GetMLString("CAN_DEVICE_NAME_0", "Device Name (hex)") };
            Control[] inputs = { cmbBaudRateType, cmbFixedBaudRate, txtBaudRateRegister, nudAddress, txtDeviceName };
            for (int i = 0; i < labels.Length; i++)
            {
                table.Controls.Add(new Label { Text = labels[i], AutoSize = true }, 0, i);
                table.Controls.Add(inputs[i], 1, i);
            }
            table.Controls.Add(btnPGNGroups, 1, labels.Length);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Text = res.GetMLString("CAN_J1939_SETTINGS_0", "CAN J1939 Settings");
            ClientSize = new Size(340, 240);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(table);
            Controls.Add(buttons);
        }
    }
}
