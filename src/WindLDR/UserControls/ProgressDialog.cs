using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;

namespace WindLDR.UserControls
{
    /// <summary>
    /// Summary description for ProgressDialog.
    /// </summary>
    public partial class ProgressDialog : Form
    {

        public ProgressDialog(string title)
        {
            InitializeComponent();

            this.Text = title;
        }

        /// <summary>
        /// A progress dialog with a line of text above the bar.
        /// </summary>
        public ProgressDialog(string title, string message)
            : this(title)
        {
            Label lblMessage = new Label();
            lblMessage.AutoSize = true;
            lblMessage.Text = message;
            lblMessage.Location = new System.Drawing.Point(0, 0);
            pbDataTransfer.Top = lblMessage.PreferredHeight + 4;
            this.Controls.Add(lblMessage);
        }

        /// <summary>
        /// The percentage completed for the dialog
        /// </summary>
        public int PercentCompleted
        {
            set
            {
                // Update repaints at once, so the bar advances even while the UI thread stays busy
                // with the work being tracked.
                pbDataTransfer.Value = value;
                pbDataTransfer.Text = value + "%";
                this.Update();
            }
            get { return pbDataTransfer.Value; }
        }
    }
}
