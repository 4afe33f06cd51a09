using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// High-speed counter settings of a special input group: operation mode (ring counter or
    /// linear counter), counting mode and whether the current value is kept. The counting mode is
    /// held in the two low bits of the first byte of the group's HSC parameters; modes 1 (up/down
    /// selection input) and 2 (two-phase pulse input) use the input of the next group, so only
    /// groups 1 and 5 (indexes 0 and 4) offer them. The special input byte holds 3 for a ring
    /// counter, 2 for a linear counter, and bit 6 for keeping the current value.
    /// </summary>
    public class FT1AHSCSettingsDialog : Form
    {
        #region Fields

        private readonly byte[] arrHSCParameters;
        private readonly int groupID;
        private ComboBoxEx cmbOperationMode;
        private ComboBoxEx cmbCountingMode;
        private CheckBoxX chkKeepCurrentValue;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Shows the settings held in the group's HSC parameters and special input byte. On OK the
        /// chosen counting mode is written into the given parameter array.
        /// </summary>
        public FT1AHSCSettingsDialog(byte[] arrHSCParameters, ITagProvider tagManager, int groupID, byte specialInput, bool isReadOnly)
        {
            this.arrHSCParameters = arrHSCParameters;
            this.groupID = groupID;
            InitializeComponent();

            cmbOperationMode.SelectedIndex = (specialInput & 0x0F) == 2 ? 1 : 0;
            int countingMode = arrHSCParameters[0] & 3;
            cmbCountingMode.SelectedIndex = countingMode < cmbCountingMode.Items.Count ? countingMode : 0;
            chkKeepCurrentValue.Checked = (specialInput & 0x40) != 0;
            cmbOperationMode.Enabled = cmbCountingMode.Enabled = chkKeepCurrentValue.Enabled = btnOK.Enabled = !isReadOnly;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// 0 ring counter, 1 linear counter.
        /// </summary>
        public int OperationMode
        {
            get { return cmbOperationMode.SelectedIndex; }
        }

        /// <summary>
        /// 0 single-phase, 1 up/down selection input, 2 two-phase pulse input.
        /// </summary>
        public int CountingMode
        {
            get { return cmbCountingMode.SelectedIndex; }
        }

        public bool KeepHscCurrentValue
        {
            get { return chkKeepCurrentValue.Checked; }
        }

        /// <summary>
        /// The group's HSC parameters (the array given to the constructor).
        /// </summary>
        public byte[] ArrHSCParameters
        {
            get { return arrHSCParameters; }
        }

        #endregion Properties

        #region Methods

        private void btnOK_Click(object sender, EventArgs e)
        {
            arrHSCParameters[0] = (byte)((arrHSCParameters[0] & ~3) | CountingMode);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            Label lblOperationMode = new Label();
            Label lblCountingMode = new Label();
            this.cmbOperationMode = new ComboBoxEx();
            this.cmbCountingMode = new ComboBoxEx();
            this.chkKeepCurrentValue = new CheckBoxX();
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            this.SuspendLayout();

            lblOperationMode.Location = new Point(16, 19);
            lblOperationMode.Size = new Size(120, 20);
            lblOperationMode.Text = resources.GetMLString("IDS_OPERATION_MODE", "Operation Mode:");
            this.cmbOperationMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOperationMode.Location = new Point(140, 16);
            this.cmbOperationMode.Size = new Size(200, 21);
            this.cmbOperationMode.Items.AddRange(new object[] {
                resources.GetMLString("IDS_RING_COUNTER", "Ring Counter"),
                resources.GetMLString("IDS_LINEAR_COUNTER", "Linear Counter") });

            lblCountingMode.Location = new Point(16, 51);
            lblCountingMode.Size = new Size(120, 20);
            lblCountingMode.Text = resources.GetMLString("IDS_COUNTING_MODE", "Counting Mode:");
            this.cmbCountingMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCountingMode.Location = new Point(140, 48);
            this.cmbCountingMode.Size = new Size(200, 21);
            this.cmbCountingMode.Items.Add(resources.GetMLString("IDS_SINGLE_PHASE", "Single-phase"));
            if (this.groupID == 0 || this.groupID == 4)
            {
                this.cmbCountingMode.Items.Add(resources.GetMLString("IDS_UP_DOWN_SELECTION_INPUT", "Up/down Selection Input"));
                this.cmbCountingMode.Items.Add(resources.GetMLString("IDS_TWO_PHASE_PULSE_INPUT", "Two-phase Pulse Input"));
            }

            this.chkKeepCurrentValue.Location = new Point(16, 82);
            this.chkKeepCurrentValue.Size = new Size(320, 20);
            this.chkKeepCurrentValue.Text = resources.GetMLString("IDS_KEEP_HSC_CURRENT_VALUE", "Keep Current Value");

            this.btnOK.Location = new Point(170, 116);
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(260, 116);
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(356, 152);
            this.Controls.AddRange(new Control[] { lblOperationMode, this.cmbOperationMode, lblCountingMode, this.cmbCountingMode, this.chkKeepCurrentValue, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = string.Format(resources.GetMLString("IDS_HSC_SETTINGS_GROUP", "High-speed Counter Settings (Group {0})"), this.groupID + 1);
            this.ResumeLayout(false);
        }

        #endregion Methods
    }
}
