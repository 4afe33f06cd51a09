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
