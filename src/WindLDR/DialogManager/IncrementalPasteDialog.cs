/*
 * Builds a small fixed-size dialog with one spin box for the paste increment and OK/Cancel
 * buttons. The caller passes the starting value, shows the dialog, and reads IncrementValue after
 * it closes.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Incremental paste: the number by which the device numbers of the pasted operands go up.
    /// </summary>
    public class IncrementalPasteDialog : Form
    {
        private readonly NumericUpDown nudIncrement = new NumericUpDown() { Name = "nudIncrement", Minimum = 1, Maximum = 9999, Location = new Point(120, 16), Size = new Size(80, 23) };

        /// <summary>
        /// Opens with the increment given (1 to 9999).
        /// </summary>
        public IncrementalPasteDialog(int incrementValue)
        {
            // The spin box is limited to 1 to 9999 before this line, so a value outside that range
            // makes NumericUpDown throw ArgumentOutOfRangeException.
            nudIncrement.Value = incrementValue;
            ButtonX btnOk = new ButtonX() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(44, 56), Size = new Size(75, 23) };
            ButtonX btnCancel = new ButtonX() { Text = XMLResourceManager.Default.GetMLString("IDS_CANCEL", "Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(125, 56), Size = new Size(75, 23) };
            Controls.Add(new LabelX() { Text = XMLResourceManager.Default.GetMLString("IDS_INCREMENT_VALUE", "Increment:"), Location = new Point(16, 16), Size = new Size(100, 23) });
            Controls.Add(nudIncrement);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            // Enter and Escape trigger these buttons, and their DialogResult values close the
            // dialog without any click handlers.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(216, 92);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = XMLResourceManager.Default.GetMLString("IDS_INCREMENTAL_PASTE", "Incremental Paste");
        }

        /// <summary>
        /// The increment chosen.
        /// </summary>
        public int IncrementValue
        {
            // The cast to int drops any fractional part of the decimal Value.
            get { return (int)nudIncrement.Value; }
        }
    }
}
