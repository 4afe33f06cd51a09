/*
 * Shows the running program's product name in bold and its localized version line in a fixed-size
 * box centred on its parent; the OK button, Enter and Escape all close it with an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The About box of the options dialog: the program's name and version.
    /// </summary>
    public class AboutDialog : Form
    {
        private LabelX lblProduct;
        private LabelX lblVersion;
        private ButtonX btnOk;

        /// <summary>
        /// Builds the box with the name and version of the running program.
        /// </summary>
        public AboutDialog()
        {
            // The labels are created in InitializeComponent, so it must run before their text is
            // set.
            InitializeComponent();
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = XMLResourceManager.Default.GetMLString("IDS_VERSION", "Version") + " " + Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            lblProduct = new LabelX();
            lblVersion = new LabelX();
            btnOk = new ButtonX();
            SuspendLayout();
            lblProduct.Location = new Point(16, 16);
            lblProduct.Size = new Size(290, 23);
            lblProduct.Font = new Font(Font, FontStyle.Bold);
            lblVersion.Location = new Point(16, 44);
            lblVersion.Size = new Size(290, 23);
            btnOk.Location = new Point(231, 80);
            btnOk.Size = new Size(75, 23);
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            AcceptButton = btnOk;
            CancelButton = btnOk;
            ClientSize = new Size(322, 115);
            Controls.Add(lblProduct);
            Controls.Add(lblVersion);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            ResumeLayout(false);
        }
    }
}
