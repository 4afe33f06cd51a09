using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// High-speed counter settings of an FC4A / FC5A brick special input group. The group's setting
    /// byte keeps its bits 2 to 5 for the counter (the host adds 0xC8 when it stores it): 0x10 two
    /// phase counting (group 1 only), 0x20 reset input used. The comparison output byte is 0 when
    /// no output is used, else 0x80 plus the output number (0 Q0, 1 Q1).
    /// </summary>
    public class HighSpeedCounterSettingsDialog : Form
    {
        #region Fields

        /// <summary>
        /// The group's setting byte; on OK it holds the chosen counter bits.
        /// </summary>
        public byte inputFunction;

        /// <summary>
        /// The group's comparison output byte; on OK it holds the chosen output.
        /// </summary>
        public byte hscOutput;

        private const byte TwoPhase = 0x10;
        private const byte ResetInput = 0x20;
        private const byte OutputUsed = 0x80;

        private readonly ITagProvider tagManager;
        private ComboBox cmbOperationMode;
        private CheckBox chkResetInput;
        private ComboBox cmbComparisonOutput;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Shows the counter bits of the given bytes.
        /// </summary>
        /// <param name="inputFunction">the group's setting byte.</param>
        /// <param name="hscOutput">the group's comparison output byte.</param>
        /// <param name="nSwitch">1 when the group may count in two phases, else 0.</param>
        /// <param name="tagManager">tag provider, to show the tag names of the outputs.</param>
        public HighSpeedCounterSettingsDialog(byte inputFunction, byte hscOutput, int nSwitch, ITagProvider tagManager)
        {
            this.inputFunction = inputFunction;
            this.hscOutput = hscOutput;
            this.tagManager = tagManager;
            InitializeComponent();

            cmbOperationMode.Enabled = nSwitch == 1;
            cmbOperationMode.SelectedIndex = nSwitch == 1 && (inputFunction & TwoPhase) != 0 ? 1 : 0;
            chkResetInput.Checked = (inputFunction & ResetInput) != 0;
            cmbComparisonOutput.SelectedIndex = (hscOutput & OutputUsed) == 0 ? 0 : Math.Min((hscOutput & 0x7F) + 1, cmbComparisonOutput.Items.Count - 1);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The output's name with its tag name when the project's symbol table gives one.
        /// </summary>
        private string OutputText(string allocationNumber)
        {
            ISymbolTable symbolTable = tagManager?.GetSymbolTable(-1);
            string tagName = symbolTable == null ? string.Empty : symbolTable.GetTagName(allocationNumber);
            return string.IsNullOrEmpty(tagName) ? allocationNumber : allocationNumber + " (" + tagName + ")";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            byte counterBits = (byte)((cmbOperationMode.Enabled && cmbOperationMode.SelectedIndex == 1 ? TwoPhase : 0) | (chkResetInput.Checked ? ResetInput : 0));
            this.inputFunction = (byte)((this.inputFunction & ~(TwoPhase | ResetInput)) | counterBits);
            this.hscOutput = (byte)(cmbComparisonOutput.SelectedIndex <= 0 ? 0 : OutputUsed | (cmbComparisonOutput.SelectedIndex - 1));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            Label lblOperationMode = new Label();
            Label lblComparisonOutput = new Label();
            this.cmbOperationMode = new ComboBox();
            this.chkResetInput = new CheckBox();
            this.cmbComparisonOutput = new ComboBox();
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            this.SuspendLayout();

            lblOperationMode.Location = new Point(16, 19);
            lblOperationMode.Size = new Size(130, 20);
            lblOperationMode.Text = resources.GetMLString("IDS_OPERATION_MODE", "Operation Mode:");
            this.cmbOperationMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOperationMode.Location = new Point(150, 16);
            this.cmbOperationMode.Size = new Size(200, 21);
            this.cmbOperationMode.Items.AddRange(new object[] {
                resources.GetMLString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER", "Single-phase High-speed Counter"),
                resources.GetMLString("IDS_TWO_PHASE_HIGH_SPEED_COUNTER", "Two-phase High-speed Counter") });
            this.chkResetInput.Location = new Point(16, 48);
            this.chkResetInput.Size = new Size(330, 20);
            this.chkResetInput.Text = resources.GetMLString("IDS_USE_RESET_INPUT", "Use Reset Input");
            lblComparisonOutput.Location = new Point(16, 81);
            lblComparisonOutput.Size = new Size(130, 20);
            lblComparisonOutput.Text = resources.GetMLString("IDS_COMPARISON_OUTPUT", "Comparison Output:");
            this.cmbComparisonOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbComparisonOutput.Location = new Point(150, 78);
            this.cmbComparisonOutput.Size = new Size(200, 21);
            this.cmbComparisonOutput.Items.AddRange(new object[] { resources.GetMLString("IDS_NONE", "None"), OutputText("Q0"), OutputText("Q1") });

            this.btnOK.Location = new Point(180, 116);
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(270, 116);
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(366, 152);
            this.Controls.AddRange(new Control[] { lblOperationMode, this.cmbOperationMode, this.chkResetInput, lblComparisonOutput, this.cmbComparisonOutput, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = resources.GetMLString("IDS_HIGH_SPEED_COUNTER", "High-speed Counter");
            this.ResumeLayout(false);
        }

        #endregion Methods
    }
}
