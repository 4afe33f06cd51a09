using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Asks for the password of a protected subroutine or macro before its protection is removed
    /// or it is overwritten. InvokeDialog answers OK only when the password typed matches.
    /// Online (with a protocol), it asks for the controller's password and releases the
    /// controller's program protection with it: OK when the controller accepts it.
    /// </summary>
    public class ProtectErrorDialog : Form
    {
        private readonly ProtectionRemovalMode mode;
        private readonly string password;
        private readonly int number;
        private readonly IProtocol protocol;
        private LabelX lblMessage;
        private TextBoxX txtPassword;
        private ButtonX btnOk;
        private ButtonX btnCancel;

        /// <summary>
        /// For the protected program part (subroutine or macro) with the given number and password.
        /// </summary>
        public ProtectErrorDialog(ProtectionRemovalMode mode, string password, int number)
        {
            this.mode = mode;
            this.password = password ?? string.Empty;
            this.number = number;
            InitializeComponent();
        }

        /// <summary>
        /// For the protected program in the controller that protocol talks to.
        /// </summary>
        public ProtectErrorDialog(IConnection connection, IProtocol protocol, IPlc plc, ProtectionRemovalMode mode)
            : this(mode, null, 0)
        {
            this.protocol = protocol;
            lblMessage.Text = "The program in the PLC is protected. Enter its password:";
        }

        /// <summary>
        /// Shows the dialog modally; OK means the right password was given.
        /// </summary>
        public DialogResult InvokeDialog()
        {
            return ShowDialog(Owner);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (protocol != null)
            {
                List<ushort> protectCode = new List<ushort>();
                foreach (char character in txtPassword.Text)
                {
                    protectCode.Add(character);
                }
                if (!protocol.ReleaseUserProgramProtect(protectCode))
                {
                    MessageBox.Show(this, "The password is incorrect.", XMLResourceManager.Default.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPassword.SelectAll();
                    return;
                }
            }
            else if (txtPassword.Text != password)
            {
                MessageBox.Show(this, "The password is incorrect.", XMLResourceManager.Default.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            string part = (mode == ProtectionRemovalMode.UMacro || mode == ProtectionRemovalMode.UserDefineMacro) ? "User defined macro" : "Subroutine";
            lblMessage = new LabelX { Text = part + " " + number + " is protected. Enter its password:", Location = new Point(16, 16), Size = new Size(300, 21) };
            txtPassword = new TextBoxX { Location = new Point(16, 44), Size = new Size(300, 21), UseSystemPasswordChar = true };
            btnOk = new ButtonX { Text = resources.GetMLString("OK_0", "OK"), Location = new Point(160, 80), Size = new Size(75, 23) };
            btnCancel = new ButtonX { Text = resources.GetMLString("CANCEL_0", "Cancel"), Location = new Point(241, 80), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            SuspendLayout();
            Controls.AddRange(new Control[] { lblMessage, txtPassword, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(332, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Protection";
            ResumeLayout(false);
        }
    }
}
