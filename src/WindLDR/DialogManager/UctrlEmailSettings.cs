/*
 * Builds the e-mail settings page in code. AddRow places each caption and editor and advances a
 * shared y offset. The constructor fills the combos from resource strings and selects the first
 * item of each. Four check boxes share UpdateControl, which enables each editor only while its
 * check box is on. ValidateData checks the host name and the data register. It records the failing
 * control for FocusError and replaces the register text with its allocation number, which
 * CheckTagNameForTextBox can turn back into a tag name. Initialize supplies the tag provider used
 * for both conversions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WLRNV4CommonDialog.Controls.IPAddressControlLib;
using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// E-mail settings page of the function area settings: the SMTP server (by host name or IP
    /// address) and its port, SSL, the sender, SMTP authentication, an optional data register
    /// that sets the e-mail settings, and the character set, encoding, decimal symbol and
    /// separator of the e-mail text. The family's tab reads and writes its settings through
    /// these controls.
    /// </summary>
    public class UctrlEmailSettings : UserControl
    {
        private ItemPanel itemPanelTitle;
        private LabelItem lblTitle;
        private Panel pnlSettings;
        protected CheckBoxX chkEmailHostName;
        protected CheckBoxX chkEmailIPAddress;
        protected TextBoxX txtSMTPServer;
        protected IPAddressControl txtEmailIPAddress;
        protected IntegerInput nudSMTPServerPort;
        protected CheckBoxX chkSSL;
        protected TextBoxX txtSenderEmail;
        protected TextBoxX txtSenderName;
        protected CheckBoxX chkUseAuthentication;
        protected ComboBoxEx cmbAuthenticationMethod;
        protected TextBoxX txtAccountName;
        protected TextBoxX txtAccountPassword;
        protected CheckBoxX chkUseDRForEMailSettings;
        protected TagTextBox txtUseDRForEMailSettings;
        protected ComboBoxEx cmbCharacterSet;
        protected ComboBoxEx cmbEncodingType;
        protected ComboBoxEx cmbEmailDecimalSymbol;
        protected ComboBoxEx cmbSeperator;
        /// <summary>
        /// Used until Initialize replaces it. Both data register conversions go through this
        /// provider.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();

        /// <summary>
        /// The control whose value failed the last validation.
        /// </summary>
        private Control errorControl;

        /// <summary>
        /// Set when the project sends e-mails; the SMTP server must then be given.
        /// </summary>
        public bool IsEmailConfigured { get; set; }

        public UctrlEmailSettings()
        {
            InitializeComponent();
            XMLResourceManager res = XMLResourceManager.Default;
            this.cmbAuthenticationMethod.Items.AddRange(new object[] { res.GetMLString("EMAIL_SMTP_AUTH_CRAM_MD5_0"),
                res.GetMLString("EMAIL_SMTP_AUTH_DIGEST_MD5_0"), res.GetMLString("EMAIL_SMTP_AUTH_LOGIN_0"), res.GetMLString("EMAIL_SMTP_AUTH_PLAIN_0") });
            this.cmbCharacterSet.Items.AddRange(new object[] { res.GetMLString("EMAIL_CHAR_SET_ASCII"), res.GetMLString("EMAIL_CHAR_SET_JAPANESE"),
                res.GetMLString("CHAR_SET_CHINESE"), res.GetMLString("EMAIL_CHAR_SET_EUROPEAN"), res.GetMLString("EMAIL_CHAR_SET_UNICODE") });
            this.cmbEncodingType.Items.AddRange(new object[] { res.GetMLString("EMAIL_ENCODING_BASE64"), res.GetMLString("EMAIL_ENCODING_NONE") });
            this.cmbEmailDecimalSymbol.Items.AddRange(new object[] { res.GetMLString("DECIMAL_SYMBOL_PERIOD"), res.GetMLString("DECIMAL_SYMBOL_COMMA") });
            this.cmbSeperator.Items.AddRange(new object[] { res.GetMLString("DECIMAL_SYMBOL_COMMA"), res.GetMLString("SEPARATING_CHARACTER_SEMICOLON") });
            // Selecting item 0 means no combo starts out empty, so whoever reads the page always
            // gets a valid index.
            foreach (ComboBoxEx combo in new ComboBoxEx[] { cmbAuthenticationMethod, cmbCharacterSet, cmbEncodingType, cmbEmailDecimalSymbol, cmbSeperator })
            {
                combo.SelectedIndex = 0;
            }
            this.chkEmailHostName.Checked = true;
            // Runs once so that every editor's Enabled state matches its check box before the page
            // is first shown.
            UpdateControl(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.itemPanelTitle = new ItemPanel();
            this.lblTitle = new LabelItem();
            this.pnlSettings = new Panel();
            this.chkEmailHostName = new CheckBoxX();
            this.chkEmailIPAddress = new CheckBoxX();
            this.txtSMTPServer = new TextBoxX();
            this.txtEmailIPAddress = new IPAddressControl();
            this.nudSMTPServerPort = new IntegerInput();
            this.chkSSL = new CheckBoxX();
            this.txtSenderEmail = new TextBoxX();
            this.txtSenderName = new TextBoxX();
            this.chkUseAuthentication = new CheckBoxX();
            this.cmbAuthenticationMethod = new ComboBoxEx();
            this.txtAccountName = new TextBoxX();
            this.txtAccountPassword = new TextBoxX();
            this.chkUseDRForEMailSettings = new CheckBoxX();
            this.txtUseDRForEMailSettings = new TagTextBox();
            this.cmbCharacterSet = new ComboBoxEx();
            this.cmbEncodingType = new ComboBoxEx();
            this.cmbEmailDecimalSymbol = new ComboBoxEx();
            this.cmbSeperator = new ComboBoxEx();
            this.SuspendLayout();
            this.lblTitle.Text = "E-mail Settings";
            this.lblTitle.Tag = "TXT=EMAIL_SETTINGS_0;";
            this.itemPanelTitle.Items.Add(this.lblTitle);
            this.itemPanelTitle.Dock = DockStyle.Top;
            this.itemPanelTitle.Size = new Size(737, 28);
            this.pnlSettings.Dock = DockStyle.Fill;
            this.pnlSettings.BorderStyle = BorderStyle.FixedSingle;
            this.chkEmailHostName.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            this.chkEmailIPAddress.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            int y = 8;
            AddRow("SMTP Server (Host Name):", this.chkEmailHostName, this.txtSMTPServer, ref y);
            AddRow("SMTP Server (IP Address):", this.chkEmailIPAddress, this.txtEmailIPAddress, ref y);
            this.nudSMTPServerPort.MinValue = 1;
            this.nudSMTPServerPort.MaxValue = 65535;
            this.nudSMTPServerPort.Value = 25;
            AddRow("Port Number:", null, this.nudSMTPServerPort, ref y);
            AddRow("Use SSL", this.chkSSL, null, ref y);
            AddRow("Sender E-mail Address:", null, this.txtSenderEmail, ref y);
            AddRow("Sender Name:", null, this.txtSenderName, ref y);
            AddRow("Use SMTP Authentication", this.chkUseAuthentication, this.cmbAuthenticationMethod, ref y);
            AddRow("Account Name:", null, this.txtAccountName, ref y);
            this.txtAccountPassword.UseSystemPasswordChar = true;
            AddRow("Password:", null, this.txtAccountPassword, ref y);
            AddRow("Use data registers to configure e-mail settings", this.chkUseDRForEMailSettings, this.txtUseDRForEMailSettings, ref y);
            AddRow("Character Set:", null, this.cmbCharacterSet, ref y);
            AddRow("Encoding:", null, this.cmbEncodingType, ref y);
            AddRow("Decimal Symbol:", null, this.cmbEmailDecimalSymbol, ref y);
            AddRow("Separating Character:", null, this.cmbSeperator, ref y);
            this.chkEmailHostName.CheckedChanged += new EventHandler(this.UpdateControl);
            this.chkEmailIPAddress.CheckedChanged += new EventHandler(this.UpdateControl);
            this.chkUseAuthentication.CheckedChanged += new EventHandler(this.UpdateControl);
            this.chkUseDRForEMailSettings.CheckedChanged += new EventHandler(this.UpdateControl);
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.itemPanelTitle);
            this.BackColor = Color.White;
            this.Name = "UctrlEmailSettings";
            this.Size = new Size(737, 461);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One line of the page: a label (or the given check box with the text) and its editor.
        /// </summary>
        private void AddRow(string text, CheckBoxX check, Control editor, ref int y)
        {
            // A check box serves as its own caption; otherwise a new LabelX carries the text. Rows
            // with a check box get a 320-wide caption and a 200-wide editor at x 332. Other rows
            // get a 220-wide caption and a 300-wide editor at x 232.
            Control caption = check ?? (Control)new LabelX();
            caption.Text = text;
            caption.Location = new Point(8, y);
            caption.Size = new Size(check == null ? 220 : 320, 21);
            this.pnlSettings.Controls.Add(caption);
            if (editor != null)
            {
                editor.Location = new Point(check == null ? 232 : 332, y);
                editor.Size = new Size(check == null ? 300 : 200, 21);
                // Combos are drop-down lists only, so the user can pick only the items added in
                // the constructor.
                if (editor is ComboBoxEx)
                {
                    ((ComboBoxEx)editor).DropDownStyle = ComboBoxStyle.DropDownList;
                }
                this.pnlSettings.Controls.Add(editor);
            }
            // Every row takes 27 pixels, even one with no editor. For example, the fourth row (Use
            // SSL) starts at y 8 + 3 × 27 = 89.
            y += 27;
        }

        /// <summary>
        /// Call this before ValidateData or CheckTagNameForTextBox so that tag names resolve
        /// against the project's tags.
        /// </summary>
        public void Initialize(ITagProvider tagProvider)
        {
            this.tagManager = tagProvider;
        }

        public void HideTitle()
        {
            this.itemPanelTitle.Visible = false;
        }

        public void BorderOff()
        {
            this.pnlSettings.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// When the project sends e-mails an SMTP server must be given; a data register that sets
        /// the e-mail settings must be a valid device.
        /// </summary>
        public bool ValidateData()
        {
            // The host name is required only when IsEmailConfigured is set and the host name
            // option is chosen. Because of Trim, a server entry of only blanks also counts as
            // empty.
            if (this.IsEmailConfigured && this.chkEmailHostName.Checked && string.IsNullOrEmpty(this.txtSMTPServer.Text.Trim()))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_ENTER_SMTP_SERVER", "Enter the SMTP server."), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Kept so that FocusError can return the focus to this control later as well.
                this.errorControl = this.txtSMTPServer;
                FocusError();
                return false;
            }
            if (this.chkUseDRForEMailSettings.Checked)
            {
                // The text may be a tag name or an address. It is turned into an allocation number
                // with the current tag provider before it is checked.
                string operand = HelperFunctions.ConvertAllocationNumber(this.tagManager, this.txtUseDRForEMailSettings.Text);
                if (!GlobalFunctions.IsValidAllocationNumber(operand))
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_INVALID_DEVICE_ADDRESS", "Invalid device address."), Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.errorControl = this.txtUseDRForEMailSettings;
                    FocusError();
                    return false;
                }
                // After a successful check the box holds the converted allocation number, not the
                // text that was typed.
                this.txtUseDRForEMailSettings.Text = operand;
            }
            return true;
        }

        /// <summary>
        /// Puts the focus on the control that failed the last validation.
        /// </summary>
        public void FocusError()
        {
            // errorControl stays null until a validation fails. A later successful validation does
            // not reset it.
            if (this.errorControl != null)
            {
                this.errorControl.Focus();
            }
        }

        /// <summary>
        /// Shows the data register that sets the e-mail settings by its tag name where it has one.
        /// </summary>
        public void CheckTagNameForTextBox()
        {
            this.txtUseDRForEMailSettings.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtUseDRForEMailSettings.Text);
        }

        /// <summary>
        /// Host name or IP address, the authentication details and the data register are editable
        /// only while chosen.
        /// </summary>
        private void UpdateControl(object sender, EventArgs e)
        {
            this.txtSMTPServer.Enabled = this.chkEmailHostName.Checked;
            this.txtEmailIPAddress.Enabled = this.chkEmailIPAddress.Checked;
            // A single check box enables three controls: the authentication method, the account
            // name and the password.
            this.cmbAuthenticationMethod.Enabled = this.txtAccountName.Enabled = this.txtAccountPassword.Enabled = this.chkUseAuthentication.Checked;
            this.txtUseDRForEMailSettings.Enabled = this.chkUseDRForEMailSettings.Checked;
        }
    }
}
