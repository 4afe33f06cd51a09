using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Constants;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Edge setting of a special input group used as catch input or interrupt input. The group's
    /// setting byte holds the function in its low four bits (catch input 4, interrupt input 5, the
    /// special input combo index plus 2) and the edges in bits 4 (falling) and 5 (rising); the
    /// bits above are kept.
    /// </summary>
    public class CatchInputDialog : Form
    {
        #region Fields

        /// <summary>
        /// The group's setting byte; on OK it holds the chosen function and edges.
        /// </summary>
        public byte inputFunction;

        /// <summary>
        /// Index of the special input combo (2 catch input, 3 interrupt input).
        /// </summary>
        private readonly int selectedFunction;

        private RadioButton rbtnRisingEdge;
        private RadioButton rbtnFallingEdge;
        private RadioButton rbtnBothEdges;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Shows the edges of the given setting byte when it already holds the function of the
        /// chosen combo index, and rising edge otherwise.
        /// </summary>
        /// <param name="inputFunction">the group's setting byte.</param>
        /// <param name="selectedIndex">index of the special input combo.</param>
        public CatchInputDialog(byte inputFunction, int selectedIndex)
        {
            this.inputFunction = inputFunction;
            this.selectedFunction = selectedIndex;
            InitializeComponent();

            int edges = inputFunction & (FASMaskFT1A.SpecialInputGroup.FallingEdge | FASMaskFT1A.SpecialInputGroup.RisignEdge);
            if ((inputFunction & FASMaskFT1A.SpecialInputGroup.SpecialInput) != FunctionCode || edges == 0)
            {
                edges = FASMaskFT1A.SpecialInputGroup.RisignEdge;
            }
            rbtnRisingEdge.Checked = edges == FASMaskFT1A.SpecialInputGroup.RisignEdge;
            rbtnFallingEdge.Checked = edges == FASMaskFT1A.SpecialInputGroup.FallingEdge;
            rbtnBothEdges.Checked = edges == (FASMaskFT1A.SpecialInputGroup.FallingEdge | FASMaskFT1A.SpecialInputGroup.RisignEdge);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Function code of the chosen combo index in the low four bits of the setting byte.
        /// </summary>
        private int FunctionCode
        {
            get { return this.selectedFunction + 2; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int edges = rbtnRisingEdge.Checked ? FASMaskFT1A.SpecialInputGroup.RisignEdge
                : rbtnFallingEdge.Checked ? FASMaskFT1A.SpecialInputGroup.FallingEdge
                : FASMaskFT1A.SpecialInputGroup.FallingEdge | FASMaskFT1A.SpecialInputGroup.RisignEdge;
            // Bits 6 and 7 of the old byte are kept; function and edges are replaced.
            this.inputFunction = (byte)((this.inputFunction & 0xC0) | edges | FunctionCode);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            this.rbtnRisingEdge = new RadioButton();
            this.rbtnFallingEdge = new RadioButton();
            this.rbtnBothEdges = new RadioButton();
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            this.SuspendLayout();

            this.rbtnRisingEdge.Location = new Point(20, 16);
            this.rbtnRisingEdge.Size = new Size(220, 20);
            this.rbtnRisingEdge.Text = resources.GetMLString("IDS_RISING_EDGE", "Rising Edge");
            this.rbtnFallingEdge.Location = new Point(20, 42);
            this.rbtnFallingEdge.Size = new Size(220, 20);
            this.rbtnFallingEdge.Text = resources.GetMLString("IDS_FALLING_EDGE", "Falling Edge");
            this.rbtnBothEdges.Location = new Point(20, 68);
            this.rbtnBothEdges.Size = new Size(220, 20);
            this.rbtnBothEdges.Text = resources.GetMLString("IDS_RISING_AND_FALLING_EDGE", "Rising and Falling Edges");

            this.btnOK.Location = new Point(70, 104);
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(160, 104);
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(260, 140);
            this.Controls.AddRange(new Control[] { this.rbtnRisingEdge, this.rbtnFallingEdge, this.rbtnBothEdges, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = this.selectedFunction == (int)FC6ADialogParameters.FunctionSelection.InterruptInput
                ? resources.GetMLString("IDS_INTERRUPT_INPUT", "Interrupt Input")
                : resources.GetMLString("IDS_CATCH_INPUT", "Catch Input");
            this.ResumeLayout(false);
        }

        #endregion Methods
    }
}
