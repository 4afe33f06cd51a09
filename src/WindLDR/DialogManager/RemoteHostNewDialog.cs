using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// A new remote host for the project's remote host list: host (IP address or name), port,
    /// the Ethernet port of the controller it is reached through (1 or 2) and a comment. The
    /// caller adds it to the list when the dialog ends with OK.
    /// </summary>
    public class RemoteHostNewDialog : Form
    {
        private readonly IRemoteHostList remoteHostList;
        private TextBoxX txtHost;
        private IntegerInput nudPort;
        private ComboBoxEx cmbEthernetPort;
        private TextBoxX txtComment;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        public RemoteHostNewDialog(IRemoteHostList remoteHostList, ITagProvider tagManager)
        {
            this.remoteHostList = remoteHostList;
            InitializeComponent();
        }

        /// <summary>Host of the new remote host.</summary>
        public string RemoteHost { get { return txtHost.Text.Trim(); } }
        /// <summary>Port of the new remote host.</summary>
        public int Port { get { return nudPort.Value; } }
        /// <summary>Comment of the new remote host.</summary>
        public string Comment { get { return txtComment.Text; } }
        /// <summary>Ethernet port of the controller, 1 or 2.</summary>
        public int EthernetPortNumber { get { return cmbEthernetPort.SelectedIndex + 1; } }

        /// <summary>
        /// Asks for a Modbus TCP server to reach, the port given at first.
        /// </summary>
        public DialogResult NewModbusTcpHost(int port)
        {
            this.nudPort.Value = port;
            return this.ShowDialog();
        }

        private void InitializeComponent()
        {
            XMLResourceManager res = XMLResourceManager.Default;
            this.txtHost = new TextBoxX { Name = "txtHost", MaxLength = 64 };
            this.nudPort = new IntegerInput { Name = "nudPort", MinValue = 0, MaxValue = 65535, ShowUpDown = true };
            this.cmbEthernetPort = new ComboBoxEx { Name = "cmbEthernetPort", DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbEthernetPort.Items.Add(string.Format(res.GetMLString("ETHERNET_PORT_0", "Ethernet Port {0}"), 1));
            this.cmbEthernetPort.Items.Add(string.Format(res.GetMLString("ETHERNET_PORT_0", "Ethernet Port {0}"), 2));
            this.cmbEthernetPort.SelectedIndex = 0;
            this.txtComment = new TextBoxX { Name = "txtComment", MaxLength = 40 };
            this.btnOK = new ButtonX { Name = "btnOK", Text = "OK", Tag = "TXT=OK_0;" };
            this.btnCancel = new ButtonX { Name = "btnCancel", Text = "Cancel", Tag = "TXT=CANCEL_0;", DialogResult = DialogResult.Cancel };
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            string[] captions = { res.GetMLString("IDS_HOST", "Host:"), res.GetMLString("IDS_PORT", "Port:"),
                res.GetMLString("IDS_INTERFACE", "Interface:"), res.GetMLString("IDS_COMMENT", "Comment:") };
            Control[] editors = { txtHost, nudPort, cmbEthernetPort, txtComment };
            for (int i = 0; i < editors.Length; i++)
            {
                this.Controls.Add(new LabelX { Text = captions[i], Location = new Point(10, 12 + 30 * i), Size = new Size(90, 21) });
                editors[i].Location = new Point(110, 12 + 30 * i);
                editors[i].Size = new Size(220, 21);
                this.Controls.Add(editors[i]);
            }
            this.btnOK.SetBounds(164, 136, 80, 24);
            this.btnCancel.SetBounds(250, 136, 80, 24);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 170);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = res.GetMLString("REMOTE_HOST_NEW_0", "New Remote Host");
        }

        /// <summary>
        /// A host must be given, and the list must not hold the same host, port and Ethernet
        /// port already.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string message = null;
            if (RemoteHost.Length == 0)
            {
                message = XMLResourceManager.Default.GetMLString("IDS_ENTER_REMOTE_HOST", "Enter the host.");
            }
            else
            {
                for (int i = 0; remoteHostList != null && i < remoteHostList.GetNumberOfRemoteHosts(); i++)
                {
                    IRemoteHost host = remoteHostList.GetRemoteHost(i);
                    if (host.Host == RemoteHost && host.Port == Port && host.EthernetPortNumber == EthernetPortNumber)
                    {
                        message = XMLResourceManager.Default.GetMLString("IDS_REMOTE_HOST_EXISTS", "This remote host is already in the list.");
                        break;
                    }
                }
            }
            if (message != null)
            {
                MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtHost.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
