using System;
using System.Drawing;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Lists the remote hosts of the program (number, host, port, comment) so that one can be
    /// picked as the operand of a PING instruction. Host numbers start at 1; 0 means none.
    /// </summary>
    public class RemoteHostListDialog : Form
    {
        private readonly ListView listHosts = new ListView();

        /// <summary>
        /// Set by the connection settings page while the mode of a connection is changed: whether
        /// another connection uses the auto ping of the remote hosts; null otherwise.
        /// </summary>
        public static Func<bool> IsUsedAutoPing { get; set; }
        private readonly IRemoteHostList remoteHostList;

        /// <summary>
        /// Builds the list from the remote host list of the program.
        /// </summary>
        /// <param name="program">program whose remote hosts are listed</param>
        /// <param name="tagManager">tag provider of the project</param>
        /// <param name="symbolTableId">symbol table of the program</param>
        public RemoteHostListDialog(IProgramEditor program, ITagProvider tagManager, int symbolTableId)
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            this.remoteHostList = program.RemoteHostList;
            this.Text = resources.GetMLString("REMOTE_HOST_LIST_0", "Remote Host List");
            this.Size = new Size(480, 320);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            listHosts.View = View.Details;
            listHosts.FullRowSelect = true;
            listHosts.MultiSelect = false;
            listHosts.HideSelection = false;
            listHosts.SetBounds(8, 8, 448, 232);
            listHosts.Columns.Add(resources.GetMLString("IDS_NO", "No."), 50);
            listHosts.Columns.Add(resources.GetMLString("IDS_HOST", "Host"), 160);
            listHosts.Columns.Add(resources.GetMLString("IDS_PORT", "Port"), 60);
            listHosts.Columns.Add(resources.GetMLString("IDS_COMMENT", "Comment"), 170);
            int count = remoteHostList == null ? 0 : remoteHostList.GetNumberOfRemoteHosts();
            for (int index = 0; index < count; index++)
            {
                IRemoteHost host = remoteHostList.GetRemoteHost(index);
                listHosts.Items.Add(new ListViewItem(new string[] { (index + 1).ToString(), host.Host, host.Port.ToString(), host.Comment }));
            }
            listHosts.DoubleClick += (sender, e) => { if (listHosts.SelectedItems.Count > 0) { this.DialogResult = DialogResult.OK; } };

            Button btnOk = new Button { Text = resources.GetMLString("IDS_OK", "OK"), DialogResult = DialogResult.OK };
            btnOk.SetBounds(300, 248, 75, 24);
            Button btnCancel = new Button { Text = resources.GetMLString("IDS_CANCEL", "Cancel"), DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(381, 248, 75, 24);
            this.Controls.AddRange(new Control[] { listHosts, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// Host number (1 = first host) selected in the list; setting it selects that row.
        /// </summary>
        public int SelectedRow
        {
            get { return listHosts.SelectedIndices.Count > 0 ? listHosts.SelectedIndices[0] + 1 : 0; }
            set
            {
                listHosts.SelectedIndices.Clear();
                if (value >= 1 && value <= listHosts.Items.Count)
                {
                    listHosts.Items[value - 1].Selected = true;
                    listHosts.EnsureVisible(value - 1);
                }
            }
        }

        /// <summary>
        /// Host number chosen with OK; 0 when the dialog was cancelled or nothing was chosen.
        /// </summary>
        public int SelectedRemoteHostNumber
        {
            get { return this.DialogResult == DialogResult.OK ? this.SelectedRow : 0; }
        }
    }
}
