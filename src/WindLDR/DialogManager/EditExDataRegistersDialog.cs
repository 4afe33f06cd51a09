/*
 * Shows a run of registers in a two-column grid and lets the user edit each value. The constructor
 * copies the incoming arrays into new arrays of length quantity, then adds one grid row per
 * register. Cell validation rejects any value that is not a 0 to 65535 word, and OK parses every
 * row back into ArrExDataRegisters before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Edits the preset values of one range of expansion data registers, one row per register
    /// from the range's first DR number. OK hands the edited arrays back through
    /// ArrExDataRegisters and ArrDisplayExDataRegisters.
    /// </summary>
    public class EditExDataRegistersDialog : Form
    {
        private DataGridView grdRegisters;
        private ButtonX btnOk;
        private ButtonX btnCancel;

        /// <summary>
        /// The preset values after OK, one word per register.
        /// </summary>
        public ushort[] ArrExDataRegisters { get; private set; }

        /// <summary>
        /// The display settings of the registers, handed back as they came in.
        /// </summary>
        public ushort[] ArrDisplayExDataRegisters { get; private set; }

        /// <summary>
        /// For quantity registers from DR number firstRegister with their present values.
        /// </summary>
        public EditExDataRegistersDialog(short firstRegister, short quantity, ushort[] values, ushort[] displayValues)
        {
            ArrExDataRegisters = new ushort[quantity];
            ArrDisplayExDataRegisters = new ushort[quantity];
            // Extra input values are dropped, and missing ones stay 0; for example, quantity 4
            // with two values gives {v0, v1, 0, 0}.
            Array.Copy(values, ArrExDataRegisters, Math.Min(values.Length, quantity));
            Array.Copy(displayValues, ArrDisplayExDataRegisters, Math.Min(displayValues.Length, quantity));
            InitializeComponent();
            for (int i = 0; i < quantity; i++)
            {
                // Names are padded to four digits, so first register 100 with i = 2 gives "D0102".
                grdRegisters.Rows.Add("D" + (firstRegister + i).ToString("0000"), ArrExDataRegisters[i].ToString());
            }
        }

        private void grdRegisters_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // A register holds one word: 0 to 65535.
            if (e.ColumnIndex == 1 && !ushort.TryParse(Convert.ToString(e.FormattedValue), out _))
            {
                MessageBox.Show(this, "Enter a value from 0 to 65535.", XMLResourceManager.Default.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling keeps the edit in the cell until a valid word is entered.
                e.Cancel = true;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // EndEdit runs validation on the open cell; on failure the dialog stays open and the
            // arrays keep their old values.
            if (!grdRegisters.EndEdit())
            {
                return;
            }
            for (int i = 0; i < ArrExDataRegisters.Length; i++)
            {
                // Row i maps to register i because the grid allows no added or deleted rows.
                ArrExDataRegisters[i] = ushort.Parse(Convert.ToString(grdRegisters.Rows[i].Cells[1].Value));
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            grdRegisters = new DataGridView
            {
                Location = new Point(12, 12),
                Size = new Size(260, 300),
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false
            };
            grdRegisters.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Data register", Width = 110, ReadOnly = true });
            grdRegisters.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Value", Width = 130 });
            grdRegisters.CellValidating += grdRegisters_CellValidating;
            btnOk = new ButtonX { Text = resources.GetMLString("OK_0", "OK"), Location = new Point(116, 320), Size = new Size(75, 23) };
            btnCancel = new ButtonX { Text = resources.GetMLString("CANCEL_0", "Cancel"), Location = new Point(197, 320), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            SuspendLayout();
            Controls.AddRange(new Control[] { grdRegisters, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(284, 356);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Edit Data Registers";
            ResumeLayout(false);
        }
    }
}
