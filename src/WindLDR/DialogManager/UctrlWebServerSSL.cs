using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// SSL/TLS part of the web server page: whether the server accepts SSL/TLS connections
    /// (bit 0 of the controller's SSL/TLS byte), where the certificate is kept (bit 1: internal
    /// flash or SD memory card), whether the embedded self-signed certificate is used (bit 2), and
    /// the imported certificate and private key, kept in the project's HTTPS table.
    /// </summary>
    public class UctrlWebServerSSL : UserControl
    {
        /// <summary>
        /// The new state of the SSL/TLS check box.
        /// </summary>
        public class EventArgsForChecked : EventArgs
        {
            public bool Checked { get; private set; }

            public EventArgsForChecked(bool isChecked)
            {
                Checked = isChecked;
            }
        }

        /// <summary>
        /// Raised when SSL/TLS connections are allowed or no longer allowed; the web server page
        /// switches its port between 80 and 443.
        /// </summary>
        public event EventHandler<EventArgsForChecked> CheckedChangeEventForChkAllowSSLConnect;

        protected CheckBoxX chkAllowSSLConnect;
        protected CheckBoxX chkUseEmbeddedCertificate;
        private LabelX lblSaveLocation;
        protected ComboBoxEx cmbSaveLocation;
        protected UctrlWebServerSSLCertificate uctrlWebServerSSLCertificate;
        private IHttpsTable httpsTable;

        public UctrlWebServerSSL()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.chkAllowSSLConnect = new CheckBoxX();
            this.chkUseEmbeddedCertificate = new CheckBoxX();
            this.lblSaveLocation = new LabelX();
            this.cmbSaveLocation = new ComboBoxEx();
            this.uctrlWebServerSSLCertificate = new UctrlWebServerSSLCertificate();
            this.SuspendLayout();
            this.chkAllowSSLConnect.Location = new Point(8, 4);
            this.chkAllowSSLConnect.Name = "chkAllowSSLConnect";
            this.chkAllowSSLConnect.Size = new Size(300, 21);
            this.chkAllowSSLConnect.Tag = "TXT=WEB_SERVER_ENABLE_SSL_TLS;";
            this.chkAllowSSLConnect.Text = "Allow SSL/TLS Connection";
            this.chkAllowSSLConnect.CheckedChanged += new EventHandler(this.chkAllowSSLConnect_CheckedChanged);
            this.lblSaveLocation.Location = new Point(24, 30);
            this.lblSaveLocation.Size = new Size(150, 21);
            this.lblSaveLocation.Text = "Save Location:";
            this.cmbSaveLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSaveLocation.Location = new Point(180, 30);
            this.cmbSaveLocation.Name = "cmbSaveLocation";
            this.cmbSaveLocation.Size = new Size(200, 21);
            this.chkUseEmbeddedCertificate.Location = new Point(24, 56);
            this.chkUseEmbeddedCertificate.Name = "chkUseEmbeddedCertificate";
            this.chkUseEmbeddedCertificate.Size = new Size(400, 21);
            this.chkUseEmbeddedCertificate.Text = "Use the embedded self-signed certificate and private key";
            this.chkUseEmbeddedCertificate.CheckedChanged += new EventHandler(this.chkUseEmbeddedCertificate_CheckedChanged);
            this.uctrlWebServerSSLCertificate.Location = new Point(24, 82);
            this.uctrlWebServerSSLCertificate.Name = "uctrlWebServerSSLCertificate";
            this.Controls.Add(this.chkAllowSSLConnect);
            this.Controls.Add(this.lblSaveLocation);
            this.Controls.Add(this.cmbSaveLocation);
            this.Controls.Add(this.chkUseEmbeddedCertificate);
            this.Controls.Add(this.uctrlWebServerSSLCertificate);
            this.Name = "UctrlWebServerSSL";
            this.Size = new Size(707, 207);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the save locations: index 0 the internal flash memory, index 1 the SD memory card.
        /// </summary>
        public void Initialize(ITagProvider tagManager, ILadder ladder)
        {
            this.cmbSaveLocation.Items.Clear();
            this.cmbSaveLocation.Items.Add(XMLResourceManager.Default.GetMLString("IDS_INTERNAL_FLASH_MEMORY", "Internal Flash Memory"));
            this.cmbSaveLocation.Items.Add(XMLResourceManager.Default.GetMLString("IDS_SD_MEMORY_CARD", "SD Memory Card"));
            this.cmbSaveLocation.SelectedIndex = 0;
            this.uctrlWebServerSSLCertificate.Initialize();
        }

        /// <summary>
        /// Shows the settings' SSL/TLS bits and the certificate of the (local copy of the) HTTPS
        /// table, which GetData hands to the ladder.
        /// </summary>
        public bool SetData(FAS_FC6A_Book objFAS, IHttpsTable httpsTableLocal)
        {
            this.httpsTable = httpsTableLocal;
            this.chkAllowSSLConnect.Checked = objFAS.WSSSSLTLS_EnableSSLTLS;
            this.cmbSaveLocation.SelectedIndex = objFAS.WSSSSLTLS_SaveLocation ? 1 : 0;
            this.chkUseEmbeddedCertificate.Checked = objFAS.WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey;
            HttpsTable table = httpsTableLocal as HttpsTable;
            if (table != null)
            {
                this.uctrlWebServerSSLCertificate.SetData(table.CertificationInfo);
            }
            UpdateControl();
            return true;
        }

        /// <summary>
        /// Writes the three bits back into the settings and the edited HTTPS table into the ladder.
        /// </summary>
        public bool GetData(FAS_FC6A_Book objFAS, ILadder ladder)
        {
            objFAS.WSSSSLTLS_EnableSSLTLS = this.chkAllowSSLConnect.Checked;
            objFAS.WSSSSLTLS_SaveLocation = this.cmbSaveLocation.SelectedIndex == 1;
            objFAS.WSSSSLTLS_UseEmbeddedSelfSignedCertPrivateKey = this.chkUseEmbeddedCertificate.Checked;
            if (!this.uctrlWebServerSSLCertificate.GetData())
            {
                return false;
            }
            if (ladder != null && this.httpsTable != null)
            {
                ladder.HttpsTableData = this.httpsTable;
            }
            return true;
        }

        /// <summary>
        /// With SSL/TLS allowed and no embedded certificate, an imported certificate and its
        /// private key are needed.
        /// </summary>
        public bool ValidateData()
        {
            HttpsTable table = this.httpsTable as HttpsTable;
            if (this.chkAllowSSLConnect.Checked && !this.chkUseEmbeddedCertificate.Checked && table != null
                && !(table.CertificationInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.PLCCertificate)
                     && table.CertificationInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.PLCPrivateKey)))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_IMPORT_CERTIFICATE_AND_PRIVATE_KEY", "Import the certificate and the private key."),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.chkUseEmbeddedCertificate.Focus();
                return false;
            }
            return this.uctrlWebServerSSLCertificate.ValidateData();
        }

        /// <summary>
        /// The location and certificate choices apply only while SSL/TLS is allowed; an imported
        /// certificate only without the embedded one.
        /// </summary>
        private void UpdateControl()
        {
            this.lblSaveLocation.Enabled = this.cmbSaveLocation.Enabled = this.chkAllowSSLConnect.Checked;
            this.chkUseEmbeddedCertificate.Enabled = this.chkAllowSSLConnect.Checked;
            this.uctrlWebServerSSLCertificate.Enabled = this.chkAllowSSLConnect.Checked && !this.chkUseEmbeddedCertificate.Checked;
        }

        private void chkAllowSSLConnect_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControl();
            CheckedChangeEventForChkAllowSSLConnect?.Invoke(this, new EventArgsForChecked(this.chkAllowSSLConnect.Checked));
        }

        private void chkUseEmbeddedCertificate_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }
    }
}
