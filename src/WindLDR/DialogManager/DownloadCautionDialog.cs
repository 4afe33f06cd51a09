using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The caution window that stays open over the transfer dialog while a program goes to the
    /// PLC over Ethernet; the transfer dialog shows it before the IP address is chosen and closes
    /// it when the transfer ends or is given up.
    /// </summary>
    public class DownloadCautionDialog : Form
    {
        private Label lblCaution;
        private Form transferDialog;

        /// <param name="transferDialog">The transfer dialog the caution is shown over.</param>
        public DownloadCautionDialog(Form transferDialog)
        {
            this.transferDialog = transferDialog;
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            this.lblCaution = new Label();
            this.lblCaution.Dock = DockStyle.Fill;
            this.lblCaution.Padding = new Padding(12);
            this.lblCaution.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCaution.Text = xmlResourceManager.GetMLString("DOWNLOAD_CAUTION_ETHERNET_0",
                "Communicating with the PLC over Ethernet. Check that the IP address is that of the intended PLC, and do not turn off the PLC or disconnect the cable until the transfer ends.");
            this.Text = xmlResourceManager.GetMLString("CAUTION_0", "Caution");
            this.Controls.Add(this.lblCaution);
            this.ClientSize = new Size(360, 100);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// Placed just above the transfer dialog, so both stay readable.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (transferDialog != null)
            {
                this.Location = new Point(transferDialog.Left + (transferDialog.Width - this.Width) / 2, System.Math.Max(0, transferDialog.Top - this.Height));
            }
        }
    }
}
