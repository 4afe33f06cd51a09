namespace WindLDR.BatchSettingWizard
{
    partial class BatchSettingWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchSettingWizard));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            this.wizardControl = new DevComponents.DotNetBar.Wizard();
            this.wp1WelcomToBatchSettingsWizard = new DevComponents.DotNetBar.WizardPage();
            this.lblWelcomDescription = new System.Windows.Forms.LinkLabel();
            this.wp2Notes = new DevComponents.DotNetBar.WizardPage();
            this.txtNotesDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelNotesRadio = new System.Windows.Forms.Panel();
            this.radioNotesDoNotAccept = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioNotesAccept = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.wp3CertificationAuthoritysRootCertificate = new DevComponents.DotNetBar.WizardPage();
            this.radioCreateCertificationAuhoritysRootCertificate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnDetails = new DevComponents.DotNetBar.ButtonX();
            this.radioReuseCertificationAuthoritysRootCertificate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelCreateCertificationAuthoritysRootCertificate = new System.Windows.Forms.Panel();
            this.lblValidTo = new DevComponents.DotNetBar.LabelX();
            this.lblValidFrom = new DevComponents.DotNetBar.LabelX();
            this.chkOrgUnitForRootCert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOrgNameForRootCert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkLocalityForRootCert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkStateProvinceForRootCert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCountryForRootCert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dtiValidToForRootCert = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtiValidFromForRootCert = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txtOrgUnitForRootCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOrgNameForRootCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtLocalityForRootCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtStateProvinceForRootCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCountryForRootCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCommonNameForRootCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCommonNameRootCert = new DevComponents.DotNetBar.LabelX();
            this.lblIssuerSubject = new DevComponents.DotNetBar.LabelX();
            this.wp4PLCsPrivateKey = new DevComponents.DotNetBar.WizardPage();
            this.lblExplainingEachKeyLength = new System.Windows.Forms.LinkLabel();
            this.panelKeyLengthForPrivateKey = new System.Windows.Forms.Panel();
            this.radioKey1024bitForPrivateKey = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioKey2048bitForPrivateKey = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblKeyLengthForPrivateKey = new DevComponents.DotNetBar.LabelX();
            this.wp5PLCsCertificate = new DevComponents.DotNetBar.WizardPage();
            this.panelPLCCertificate = new System.Windows.Forms.Panel();
            this.dgvSubjectAlternativeName = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column1 = new Common.DataViewAutoFilter.DataGridViewWatermarkColumn();
            this.lblSubjectAlternativeName = new DevComponents.DotNetBar.LabelX();
            this.lblValidToForPLCCert = new DevComponents.DotNetBar.LabelX();
            this.lblValidFromForPLCCert = new DevComponents.DotNetBar.LabelX();
            this.chkOrgUnitForPLCCert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOrgNameForPLCCert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkLocalityForPLCCert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkStateProvinceForPLCCert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCountryForPLCCert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dtiValidToForPLCCert = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtiValidFromForPLCCert = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txtOrgUnitForPLCCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOrgNameForPLCCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtLocalityForPLCCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtStateProvinceForPLCCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCountryForPLCCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCommonNameForPLCCert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCommonNameForPLCCert = new DevComponents.DotNetBar.LabelX();
            this.lblSubjectForPLCCert = new DevComponents.DotNetBar.LabelX();
            this.wp6ConfirmSettingItems = new DevComponents.DotNetBar.WizardPage();
            this.txtConfirmation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.wp7Finished = new DevComponents.DotNetBar.WizardPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblResult = new System.Windows.Forms.LinkLabel();
            this.lblEmpty1 = new DevComponents.DotNetBar.LabelX();
            this.lblCAsRootCertificateAndPrivateKey = new DevComponents.DotNetBar.LabelX();
            this.panelDiscardOrKeep = new System.Windows.Forms.Panel();
            this.radioKeep = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioDiscard = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblEmpty2 = new DevComponents.DotNetBar.LabelX();
            this.lblExplanationRootCertificate = new DevComponents.DotNetBar.LabelX();
            this.btnExportCAsRootCertificate = new DevComponents.DotNetBar.ButtonX();
            this.lblEmpty3 = new DevComponents.DotNetBar.LabelX();
            this.lblExplanationRootPrivateKey = new DevComponents.DotNetBar.LabelX();
            this.btnExportCAsPrivateKey = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewWatermarkColumn1 = new Common.DataViewAutoFilter.DataGridViewWatermarkColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wizardControl.SuspendLayout();
            this.wp1WelcomToBatchSettingsWizard.SuspendLayout();
            this.wp2Notes.SuspendLayout();
            this.panelNotesRadio.SuspendLayout();
            this.wp3CertificationAuthoritysRootCertificate.SuspendLayout();
            this.panelCreateCertificationAuthoritysRootCertificate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtiValidToForRootCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiValidFromForRootCert)).BeginInit();
            this.wp4PLCsPrivateKey.SuspendLayout();
            this.panelKeyLengthForPrivateKey.SuspendLayout();
            this.wp5PLCsCertificate.SuspendLayout();
            this.panelPLCCertificate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubjectAlternativeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiValidToForPLCCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiValidFromForPLCCert)).BeginInit();
            this.wp6ConfirmSettingItems.SuspendLayout();
            this.wp7Finished.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelDiscardOrKeep.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.BackButtonAutoSize = true;
            this.wizardControl.BackColor = System.Drawing.SystemColors.Control;
            this.wizardControl.CancelButtonAutoSize = true;
            this.wizardControl.CancelButtonText = "Cancel";
            this.wizardControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.FinishButtonAutoSize = true;
            this.wizardControl.FinishButtonTabIndex = 3;
            this.wizardControl.FooterHeight = 50;
            // 
            // 
            // 
            this.wizardControl.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BackColorGradientAngle = 90;
            this.wizardControl.FooterStyle.BorderBottomWidth = 1;
            this.wizardControl.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BorderLeftWidth = 1;
            this.wizardControl.FooterStyle.BorderRightWidth = 1;
            this.wizardControl.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizardControl.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizardControl.FooterStyle.BorderTopWidth = 1;
            this.wizardControl.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardControl.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizardControl.HeaderCaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.wizardControl.HeaderDescriptionFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.wizardControl.HeaderDescriptionIndent = 16;
            this.wizardControl.HeaderImageSize = new System.Drawing.Size(48, 52);
            this.wizardControl.HeaderImageVisible = false;
            // 
            // 
            // 
            this.wizardControl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.wizardControl.HeaderStyle.BackColorGradientAngle = 90;
            this.wizardControl.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizardControl.HeaderStyle.BorderBottomWidth = 1;
            this.wizardControl.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardControl.HeaderStyle.BorderLeftWidth = 1;
            this.wizardControl.HeaderStyle.BorderRightWidth = 1;
            this.wizardControl.HeaderStyle.BorderTopWidth = 1;
            this.wizardControl.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardControl.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardControl.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardControl.HelpButtonVisible = false;
            this.wizardControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wizardControl.Location = new System.Drawing.Point(0, 0);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.NextButtonAutoSize = true;
            this.wizardControl.Size = new System.Drawing.Size(584, 561);
            this.wizardControl.TabIndex = 0;
            this.wizardControl.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wp1WelcomToBatchSettingsWizard,
            this.wp2Notes,
            this.wp3CertificationAuthoritysRootCertificate,
            this.wp4PLCsPrivateKey,
            this.wp5PLCsCertificate,
            this.wp6ConfirmSettingItems,
            this.wp7Finished});
            this.wizardControl.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishButtonClick);
            this.wizardControl.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelButtonClick);
            this.wizardControl.WizardPageChanging += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizardControl_WizardPageChanging);
            // 
            // wp1WelcomToBatchSettingsWizard
            // 
            this.wp1WelcomToBatchSettingsWizard.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wp1WelcomToBatchSettingsWizard.AntiAlias = false;
            this.wp1WelcomToBatchSettingsWizard.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp1WelcomToBatchSettingsWizard.BackButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp1WelcomToBatchSettingsWizard.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp1WelcomToBatchSettingsWizard.CancelButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp1WelcomToBatchSettingsWizard.Controls.Add(this.lblWelcomDescription);
            this.wp1WelcomToBatchSettingsWizard.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp1WelcomToBatchSettingsWizard.HelpButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp1WelcomToBatchSettingsWizard.HelpButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp1WelcomToBatchSettingsWizard.Location = new System.Drawing.Point(7, 72);
            this.wp1WelcomToBatchSettingsWizard.Name = "wp1WelcomToBatchSettingsWizard";
            this.wp1WelcomToBatchSettingsWizard.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp1WelcomToBatchSettingsWizard.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp1WelcomToBatchSettingsWizard.PageTitle = "Welcome to Batch Setting Wizard";
            this.wp1WelcomToBatchSettingsWizard.Size = new System.Drawing.Size(570, 427);
            // 
            // 
            // 
            this.wp1WelcomToBatchSettingsWizard.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp1WelcomToBatchSettingsWizard.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp1WelcomToBatchSettingsWizard.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wp1WelcomToBatchSettingsWizard.TabIndex = 0;
            // 
            // lblWelcomDescription
            // 
            this.lblWelcomDescription.LinkArea = new System.Windows.Forms.LinkArea(0, 447);
            this.lblWelcomDescription.Location = new System.Drawing.Point(17, 0);
            this.lblWelcomDescription.Name = "lblWelcomDescription";
            this.lblWelcomDescription.Size = new System.Drawing.Size(551, 150);
            this.lblWelcomDescription.TabIndex = 0;
            this.lblWelcomDescription.TabStop = true;
            this.lblWelcomDescription.Tag = "TXT=PAGE_WELCOME_DESCRIPTION_0;";
            this.lblWelcomDescription.Text = resources.GetString("lblWelcomDescription.Text");
            this.lblWelcomDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblWelcomDescription_LinkClicked);
            // 
            // wp2Notes
            // 
            this.wp2Notes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wp2Notes.AntiAlias = false;
            this.wp2Notes.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp2Notes.BackButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp2Notes.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp2Notes.CancelButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp2Notes.Controls.Add(this.txtNotesDescription);
            this.wp2Notes.Controls.Add(this.panelNotesRadio);
            this.wp2Notes.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp2Notes.HelpButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp2Notes.HelpButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp2Notes.Location = new System.Drawing.Point(7, 72);
            this.wp2Notes.Name = "wp2Notes";
            this.wp2Notes.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp2Notes.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp2Notes.PageDescription = "Please read the following notes.";
            this.wp2Notes.PageTitle = "Notes";
            this.wp2Notes.Size = new System.Drawing.Size(570, 427);
            // 
            // 
            // 
            this.wp2Notes.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp2Notes.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp2Notes.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wp2Notes.TabIndex = 0;
            // 
            // txtNotesDescription
            // 
            this.txtNotesDescription.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtNotesDescription.Border.Class = "TextBoxBorder";
            this.txtNotesDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNotesDescription.Location = new System.Drawing.Point(23, 3);
            this.txtNotesDescription.Multiline = true;
            this.txtNotesDescription.Name = "txtNotesDescription";
            this.txtNotesDescription.ReadOnly = true;
            this.txtNotesDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotesDescription.Size = new System.Drawing.Size(525, 206);
            this.txtNotesDescription.TabIndex = 0;
            this.txtNotesDescription.Tag = "TXT=PAGE_NOTES_DESCRIPTION_0;";
            this.txtNotesDescription.Text = resources.GetString("txtNotesDescription.Text");
            // 
            // panelNotesRadio
            // 
            this.panelNotesRadio.BackColor = System.Drawing.Color.Transparent;
            this.panelNotesRadio.Controls.Add(this.radioNotesDoNotAccept);
            this.panelNotesRadio.Controls.Add(this.radioNotesAccept);
            this.panelNotesRadio.Location = new System.Drawing.Point(14, 211);
            this.panelNotesRadio.Name = "panelNotesRadio";
            this.panelNotesRadio.Size = new System.Drawing.Size(534, 53);
            this.panelNotesRadio.TabIndex = 1;
            // 
            // radioNotesDoNotAccept
            // 
            this.radioNotesDoNotAccept.AutoSize = true;
            // 
            // 
            // 
            this.radioNotesDoNotAccept.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioNotesDoNotAccept.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioNotesDoNotAccept.Checked = true;
            this.radioNotesDoNotAccept.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioNotesDoNotAccept.CheckValue = "Y";
            this.radioNotesDoNotAccept.Location = new System.Drawing.Point(9, 22);
            this.radioNotesDoNotAccept.Name = "radioNotesDoNotAccept";
            this.radioNotesDoNotAccept.Size = new System.Drawing.Size(189, 17);
            this.radioNotesDoNotAccept.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioNotesDoNotAccept.TabIndex = 1;
            this.radioNotesDoNotAccept.Tag = "TXT=PAGE_NOTES_DO_NOT_ACCEPT_0;";
            this.radioNotesDoNotAccept.Text = "I do not accept the above notes.";
            // 
            // radioNotesAccept
            // 
            this.radioNotesAccept.AutoSize = true;
            // 
            // 
            // 
            this.radioNotesAccept.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioNotesAccept.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioNotesAccept.Location = new System.Drawing.Point(9, 3);
            this.radioNotesAccept.Name = "radioNotesAccept";
            this.radioNotesAccept.Size = new System.Drawing.Size(229, 17);
            this.radioNotesAccept.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioNotesAccept.TabIndex = 0;
            this.radioNotesAccept.Tag = "TXT=PAGE_NOTES_ACCEPT_0;";
            this.radioNotesAccept.Text = "I have read and accept the above notes.";
            this.radioNotesAccept.CheckedChanged += new System.EventHandler(this.radioNotesAccept_CheckedChanged);
            // 
            // wp3CertificationAuthoritysRootCertificate
            // 
            this.wp3CertificationAuthoritysRootCertificate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wp3CertificationAuthoritysRootCertificate.AntiAlias = false;
            this.wp3CertificationAuthoritysRootCertificate.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp3CertificationAuthoritysRootCertificate.BackButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp3CertificationAuthoritysRootCertificate.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp3CertificationAuthoritysRootCertificate.CancelButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp3CertificationAuthoritysRootCertificate.Controls.Add(this.radioCreateCertificationAuhoritysRootCertificate);
            this.wp3CertificationAuthoritysRootCertificate.Controls.Add(this.btnDetails);
            this.wp3CertificationAuthoritysRootCertificate.Controls.Add(this.radioReuseCertificationAuthoritysRootCertificate);
            this.wp3CertificationAuthoritysRootCertificate.Controls.Add(this.panelCreateCertificationAuthoritysRootCertificate);
            this.wp3CertificationAuthoritysRootCertificate.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp3CertificationAuthoritysRootCertificate.HelpButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp3CertificationAuthoritysRootCertificate.HelpButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp3CertificationAuthoritysRootCertificate.Location = new System.Drawing.Point(7, 72);
            this.wp3CertificationAuthoritysRootCertificate.Name = "wp3CertificationAuthoritysRootCertificate";
            this.wp3CertificationAuthoritysRootCertificate.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp3CertificationAuthoritysRootCertificate.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp3CertificationAuthoritysRootCertificate.PageDescription = "Create a Certification Authority\'s root certificate, or reuse previously created" +
    " one.";
            this.wp3CertificationAuthoritysRootCertificate.PageTitle = "Set the Certification Authority\'s root certificate";
            this.wp3CertificationAuthoritysRootCertificate.Size = new System.Drawing.Size(570, 427);
            // 
            // 
            // 
            this.wp3CertificationAuthoritysRootCertificate.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp3CertificationAuthoritysRootCertificate.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp3CertificationAuthoritysRootCertificate.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wp3CertificationAuthoritysRootCertificate.TabIndex = 0;
            // 
            // radioCreateCertificationAuhoritysRootCertificate
            // 
            this.radioCreateCertificationAuhoritysRootCertificate.AutoSize = true;
            // 
            // 
            // 
            this.radioCreateCertificationAuhoritysRootCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioCreateCertificationAuhoritysRootCertificate.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioCreateCertificationAuhoritysRootCertificate.Checked = true;
            this.radioCreateCertificationAuhoritysRootCertificate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioCreateCertificationAuhoritysRootCertificate.CheckValue = "Y";
            this.radioCreateCertificationAuhoritysRootCertificate.Location = new System.Drawing.Point(6, 0);
            this.radioCreateCertificationAuhoritysRootCertificate.Name = "radioCreateCertificationAuhoritysRootCertificate";
            this.radioCreateCertificationAuhoritysRootCertificate.Size = new System.Drawing.Size(399, 17);
            this.radioCreateCertificationAuhoritysRootCertificate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioCreateCertificationAuhoritysRootCertificate.TabIndex = 0;
            this.radioCreateCertificationAuhoritysRootCertificate.Tag = "TXT=PAGE_ROOT_CERT_CREATE_0";
            this.radioCreateCertificationAuhoritysRootCertificate.Text = "Create a Certification Authority\'s root certificate with the following settings" +
    "";
            this.radioCreateCertificationAuhoritysRootCertificate.CheckedChanged += new System.EventHandler(this.radioCreateCertificationAuhoritysRootCertificate_CheckedChanged);
            // 
            // btnDetails
            // 
            this.btnDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDetails.AutoSize = true;
            this.btnDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnDetails.Enabled = false;
            this.btnDetails.Location = new System.Drawing.Point(37, 293);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(75, 23);
            this.btnDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDetails.TabIndex = 3;
            this.btnDetails.Tag = "TXT=MQTT_DETAILS_0;";
            this.btnDetails.Text = "Details";
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // radioReuseCertificationAuthoritysRootCertificate
            // 
            this.radioReuseCertificationAuthoritysRootCertificate.AutoSize = true;
            // 
            // 
            // 
            this.radioReuseCertificationAuthoritysRootCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioReuseCertificationAuthoritysRootCertificate.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioReuseCertificationAuthoritysRootCertificate.Location = new System.Drawing.Point(6, 270);
            this.radioReuseCertificationAuthoritysRootCertificate.Name = "radioReuseCertificationAuthoritysRootCertificate";
            this.radioReuseCertificationAuthoritysRootCertificate.Size = new System.Drawing.Size(381, 17);
            this.radioReuseCertificationAuthoritysRootCertificate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioReuseCertificationAuthoritysRootCertificate.TabIndex = 2;
            this.radioReuseCertificationAuthoritysRootCertificate.Tag = "TXT=PAGE_ROOT_CERT_REUSE_0;";
            this.radioReuseCertificationAuthoritysRootCertificate.Text = "Reuse Certification Authority\'s root certificate that is previously created";
            // 
            // panelCreateCertificationAuthoritysRootCertificate
            // 
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.lblValidTo);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.lblValidFrom);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.chkOrgUnitForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.chkOrgNameForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.chkLocalityForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.chkStateProvinceForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.chkCountryForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.dtiValidToForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.dtiValidFromForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.txtOrgUnitForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.txtOrgNameForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.txtLocalityForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.txtStateProvinceForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.txtCountryForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.txtCommonNameForRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.lblCommonNameRootCert);
            this.panelCreateCertificationAuthoritysRootCertificate.Controls.Add(this.lblIssuerSubject);
            this.panelCreateCertificationAuthoritysRootCertificate.Location = new System.Drawing.Point(31, 20);
            this.panelCreateCertificationAuthoritysRootCertificate.Name = "panelCreateCertificationAuthoritysRootCertificate";
            this.panelCreateCertificationAuthoritysRootCertificate.Size = new System.Drawing.Size(534, 244);
            this.panelCreateCertificationAuthoritysRootCertificate.TabIndex = 1;
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            // 
            // 
            // 
            this.lblValidTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValidTo.Location = new System.Drawing.Point(6, 216);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(51, 17);
            this.lblValidTo.TabIndex = 15;
            this.lblValidTo.Tag = "TXT=MQTT_VALID_TO_0;";
            this.lblValidTo.Text = "Valid To:";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            // 
            // 
            // 
            this.lblValidFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValidFrom.Location = new System.Drawing.Point(6, 189);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(64, 17);
            this.lblValidFrom.TabIndex = 13;
            this.lblValidFrom.Tag = "TXT=MQTT_VALID_FROM_0;";
            this.lblValidFrom.Text = "Valid From:";
            // 
            // chkOrgUnitForRootCert
            // 
            this.chkOrgUnitForRootCert.AutoSize = true;
            // 
            // 
            // 
            this.chkOrgUnitForRootCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOrgUnitForRootCert.Location = new System.Drawing.Point(19, 161);
            this.chkOrgUnitForRootCert.Name = "chkOrgUnitForRootCert";
            this.chkOrgUnitForRootCert.Size = new System.Drawing.Size(116, 17);
            this.chkOrgUnitForRootCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOrgUnitForRootCert.TabIndex = 11;
            this.chkOrgUnitForRootCert.Tag = "TXT=ORGANIZATION_UNIT_0;";
            this.chkOrgUnitForRootCert.Text = "Organization unit:";
            this.chkOrgUnitForRootCert.CheckedChanged += new System.EventHandler(this.chkAnyForRootCert_TextChanged);
            // 
            // chkOrgNameForRootCert
            // 
            this.chkOrgNameForRootCert.AutoSize = true;
            // 
            // 
            // 
            this.chkOrgNameForRootCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOrgNameForRootCert.Location = new System.Drawing.Point(19, 134);
            this.chkOrgNameForRootCert.Name = "chkOrgNameForRootCert";
            this.chkOrgNameForRootCert.Size = new System.Drawing.Size(124, 17);
            this.chkOrgNameForRootCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOrgNameForRootCert.TabIndex = 9;
            this.chkOrgNameForRootCert.Tag = "TXT=ORGANIZATION_NAME_0;";
            this.chkOrgNameForRootCert.Text = "Organization name:";
            this.chkOrgNameForRootCert.CheckedChanged += new System.EventHandler(this.chkAnyForRootCert_TextChanged);
            // 
            // chkLocalityForRootCert
            // 
            this.chkLocalityForRootCert.AutoSize = true;
            // 
            // 
            // 
            this.chkLocalityForRootCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLocalityForRootCert.Location = new System.Drawing.Point(19, 107);
            this.chkLocalityForRootCert.Name = "chkLocalityForRootCert";
            this.chkLocalityForRootCert.Size = new System.Drawing.Size(68, 17);
            this.chkLocalityForRootCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLocalityForRootCert.TabIndex = 7;
            this.chkLocalityForRootCert.Tag = "TXT=LOCALITY_0;";
            this.chkLocalityForRootCert.Text = "Locality:";
            this.chkLocalityForRootCert.CheckedChanged += new System.EventHandler(this.chkAnyForRootCert_TextChanged);
            // 
            // chkStateProvinceForRootCert
            // 
            this.chkStateProvinceForRootCert.AutoSize = true;
            // 
            // 
            // 
            this.chkStateProvinceForRootCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkStateProvinceForRootCert.Location = new System.Drawing.Point(19, 80);
            this.chkStateProvinceForRootCert.Name = "chkStateProvinceForRootCert";
            this.chkStateProvinceForRootCert.Size = new System.Drawing.Size(116, 17);
            this.chkStateProvinceForRootCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkStateProvinceForRootCert.TabIndex = 5;
            this.chkStateProvinceForRootCert.Tag = "TXT=STATE_OR_PROVINCE_0;";
            this.chkStateProvinceForRootCert.Text = "State or province:";
            this.chkStateProvinceForRootCert.CheckedChanged += new System.EventHandler(this.chkAnyForRootCert_TextChanged);
            // 
            // chkCountryForRootCert
            // 
            this.chkCountryForRootCert.AutoSize = true;
            // 
            // 
            // 
            this.chkCountryForRootCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCountryForRootCert.Location = new System.Drawing.Point(19, 53);
            this.chkCountryForRootCert.Name = "chkCountryForRootCert";
            this.chkCountryForRootCert.Size = new System.Drawing.Size(69, 17);
            this.chkCountryForRootCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCountryForRootCert.TabIndex = 3;
            this.chkCountryForRootCert.Tag = "TXT=COUNTRY_0;";
            this.chkCountryForRootCert.Text = "Country:";
            this.chkCountryForRootCert.CheckedChanged += new System.EventHandler(this.chkAnyForRootCert_TextChanged);
            this.chkCountryForRootCert.TextChanged += new System.EventHandler(this.chkAnyForRootCert_TextChanged);
            // 
            // dtiValidToForRootCert
            // 
            this.dtiValidToForRootCert.AllowEmptyState = false;
            // 
            // 
            // 
            this.dtiValidToForRootCert.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiValidToForRootCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dtiValidToForRootCert.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiValidToForRootCert.ButtonDropDown.Visible = true;
            this.dtiValidToForRootCert.DateTimeSelectorVisibility = DevComponents.Editors.DateTimeAdv.eDateTimeSelectorVisibility.DateSelector;
            this.dtiValidToForRootCert.IsPopupCalendarOpen = false;
            this.dtiValidToForRootCert.Location = new System.Drawing.Point(212, 214);
            // 
            // 
            // 
            this.dtiValidToForRootCert.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtiValidToForRootCert.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidToForRootCert.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtiValidToForRootCert.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiValidToForRootCert.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiValidToForRootCert.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiValidToForRootCert.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiValidToForRootCert.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiValidToForRootCert.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiValidToForRootCert.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidToForRootCert.MonthCalendar.DisplayMonth = new System.DateTime(2021, 3, 1, 0, 0, 0, 0);
            this.dtiValidToForRootCert.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtiValidToForRootCert.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtiValidToForRootCert.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiValidToForRootCert.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiValidToForRootCert.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiValidToForRootCert.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidToForRootCert.MonthCalendar.TodayButtonVisible = true;
            this.dtiValidToForRootCert.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtiValidToForRootCert.Name = "dtiValidToForRootCert";
            this.dtiValidToForRootCert.Size = new System.Drawing.Size(200, 21);
            this.dtiValidToForRootCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtiValidToForRootCert.TabIndex = 16;
            // 
            // dtiValidFromForRootCert
            // 
            this.dtiValidFromForRootCert.AllowEmptyState = false;
            // 
            // 
            // 
            this.dtiValidFromForRootCert.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiValidFromForRootCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dtiValidFromForRootCert.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiValidFromForRootCert.ButtonDropDown.Visible = true;
            this.dtiValidFromForRootCert.DateTimeSelectorVisibility = DevComponents.Editors.DateTimeAdv.eDateTimeSelectorVisibility.DateSelector;
            this.dtiValidFromForRootCert.IsPopupCalendarOpen = false;
            this.dtiValidFromForRootCert.Location = new System.Drawing.Point(212, 187);
            // 
            // 
            // 
            this.dtiValidFromForRootCert.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtiValidFromForRootCert.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidFromForRootCert.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtiValidFromForRootCert.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiValidFromForRootCert.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiValidFromForRootCert.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiValidFromForRootCert.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiValidFromForRootCert.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiValidFromForRootCert.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiValidFromForRootCert.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidFromForRootCert.MonthCalendar.DisplayMonth = new System.DateTime(2021, 3, 1, 0, 0, 0, 0);
            this.dtiValidFromForRootCert.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtiValidFromForRootCert.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtiValidFromForRootCert.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiValidFromForRootCert.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiValidFromForRootCert.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiValidFromForRootCert.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidFromForRootCert.MonthCalendar.TodayButtonVisible = true;
            this.dtiValidFromForRootCert.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtiValidFromForRootCert.Name = "dtiValidFromForRootCert";
            this.dtiValidFromForRootCert.Size = new System.Drawing.Size(200, 21);
            this.dtiValidFromForRootCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtiValidFromForRootCert.TabIndex = 14;
            // 
            // txtOrgUnitForRootCert
            // 
            // 
            // 
            // 
            this.txtOrgUnitForRootCert.Border.Class = "TextBoxBorder";
            this.txtOrgUnitForRootCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOrgUnitForRootCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOrgUnitForRootCert.Location = new System.Drawing.Point(212, 159);
            this.txtOrgUnitForRootCert.MaxLength = 64;
            this.txtOrgUnitForRootCert.Name = "txtOrgUnitForRootCert";
            this.txtOrgUnitForRootCert.Size = new System.Drawing.Size(310, 21);
            this.txtOrgUnitForRootCert.TabIndex = 12;
            // 
            // txtOrgNameForRootCert
            // 
            // 
            // 
            // 
            this.txtOrgNameForRootCert.Border.Class = "TextBoxBorder";
            this.txtOrgNameForRootCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOrgNameForRootCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOrgNameForRootCert.Location = new System.Drawing.Point(212, 132);
            this.txtOrgNameForRootCert.MaxLength = 64;
            this.txtOrgNameForRootCert.Name = "txtOrgNameForRootCert";
            this.txtOrgNameForRootCert.Size = new System.Drawing.Size(310, 21);
            this.txtOrgNameForRootCert.TabIndex = 10;
            // 
            // txtLocalityForRootCert
            // 
            // 
            // 
            // 
            this.txtLocalityForRootCert.Border.Class = "TextBoxBorder";
            this.txtLocalityForRootCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLocalityForRootCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLocalityForRootCert.Location = new System.Drawing.Point(212, 105);
            this.txtLocalityForRootCert.MaxLength = 128;
            this.txtLocalityForRootCert.Name = "txtLocalityForRootCert";
            this.txtLocalityForRootCert.Size = new System.Drawing.Size(310, 21);
            this.txtLocalityForRootCert.TabIndex = 8;
            // 
            // txtStateProvinceForRootCert
            // 
            // 
            // 
            // 
            this.txtStateProvinceForRootCert.Border.Class = "TextBoxBorder";
            this.txtStateProvinceForRootCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStateProvinceForRootCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStateProvinceForRootCert.Location = new System.Drawing.Point(212, 78);
            this.txtStateProvinceForRootCert.MaxLength = 128;
            this.txtStateProvinceForRootCert.Name = "txtStateProvinceForRootCert";
            this.txtStateProvinceForRootCert.Size = new System.Drawing.Size(310, 21);
            this.txtStateProvinceForRootCert.TabIndex = 6;
            // 
            // txtCountryForRootCert
            // 
            // 
            // 
            // 
            this.txtCountryForRootCert.Border.Class = "TextBoxBorder";
            this.txtCountryForRootCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCountryForRootCert.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCountryForRootCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCountryForRootCert.Location = new System.Drawing.Point(212, 51);
            this.txtCountryForRootCert.MaxLength = 2;
            this.txtCountryForRootCert.Name = "txtCountryForRootCert";
            this.txtCountryForRootCert.Size = new System.Drawing.Size(310, 21);
            this.txtCountryForRootCert.TabIndex = 4;
            // 
            // txtCommonNameForRootCert
            // 
            // 
            // 
            // 
            this.txtCommonNameForRootCert.Border.Class = "TextBoxBorder";
            this.txtCommonNameForRootCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCommonNameForRootCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCommonNameForRootCert.Location = new System.Drawing.Point(212, 24);
            this.txtCommonNameForRootCert.MaxLength = 128;
            this.txtCommonNameForRootCert.Name = "txtCommonNameForRootCert";
            this.txtCommonNameForRootCert.Size = new System.Drawing.Size(310, 21);
            this.txtCommonNameForRootCert.TabIndex = 2;
            this.txtCommonNameForRootCert.Text = "MyRootCA";
            this.txtCommonNameForRootCert.TextChanged += new System.EventHandler(this.txtCommonNameForRootCert_TextChanged);
            // 
            // lblCommonNameRootCert
            // 
            this.lblCommonNameRootCert.AutoSize = true;
            // 
            // 
            // 
            this.lblCommonNameRootCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommonNameRootCert.Location = new System.Drawing.Point(19, 26);
            this.lblCommonNameRootCert.Name = "lblCommonNameRootCert";
            this.lblCommonNameRootCert.Size = new System.Drawing.Size(86, 17);
            this.lblCommonNameRootCert.TabIndex = 1;
            this.lblCommonNameRootCert.Tag = "TXT=COMMON_NAME_0;";
            this.lblCommonNameRootCert.Text = "Common name:";
            // 
            // lblIssuerSubject
            // 
            this.lblIssuerSubject.AutoSize = true;
            // 
            // 
            // 
            this.lblIssuerSubject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIssuerSubject.Location = new System.Drawing.Point(6, 3);
            this.lblIssuerSubject.Name = "lblIssuerSubject";
            this.lblIssuerSubject.Size = new System.Drawing.Size(89, 17);
            this.lblIssuerSubject.TabIndex = 0;
            this.lblIssuerSubject.Tag = "TXT=ISSUER_SUBJECT_0;";
            this.lblIssuerSubject.Text = "Issuer / Subject:";
            // 
            // wp4PLCsPrivateKey
            // 
            this.wp4PLCsPrivateKey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wp4PLCsPrivateKey.AntiAlias = false;
            this.wp4PLCsPrivateKey.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp4PLCsPrivateKey.BackButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp4PLCsPrivateKey.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp4PLCsPrivateKey.CancelButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp4PLCsPrivateKey.Controls.Add(this.lblExplainingEachKeyLength);
            this.wp4PLCsPrivateKey.Controls.Add(this.panelKeyLengthForPrivateKey);
            this.wp4PLCsPrivateKey.Controls.Add(this.lblKeyLengthForPrivateKey);
            this.wp4PLCsPrivateKey.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp4PLCsPrivateKey.HelpButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp4PLCsPrivateKey.HelpButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp4PLCsPrivateKey.Location = new System.Drawing.Point(7, 72);
            this.wp4PLCsPrivateKey.Name = "wp4PLCsPrivateKey";
            this.wp4PLCsPrivateKey.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp4PLCsPrivateKey.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp4PLCsPrivateKey.PageDescription = "Create a PLC\'s private key with the following settings.";
            this.wp4PLCsPrivateKey.PageTitle = "Set the PLC\'s private key";
            this.wp4PLCsPrivateKey.Size = new System.Drawing.Size(570, 427);
            // 
            // 
            // 
            this.wp4PLCsPrivateKey.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp4PLCsPrivateKey.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp4PLCsPrivateKey.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wp4PLCsPrivateKey.TabIndex = 0;
            // 
            // lblExplainingEachKeyLength
            // 
            this.lblExplainingEachKeyLength.Location = new System.Drawing.Point(35, 102);
            this.lblExplainingEachKeyLength.Name = "lblExplainingEachKeyLength";
            this.lblExplainingEachKeyLength.Size = new System.Drawing.Size(499, 117);
            this.lblExplainingEachKeyLength.TabIndex = 2;
            this.lblExplainingEachKeyLength.TabStop = true;
            this.lblExplainingEachKeyLength.Tag = "TXT=KEY_LENGTH_2048BITS_DESCRIPTION_0;";
            this.lblExplainingEachKeyLength.Text = resources.GetString("lblExplainingEachKeyLength.Text");
            this.lblExplainingEachKeyLength.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblExplainingEachKeyLength_LinkClicked);
            // 
            // panelKeyLengthForPrivateKey
            // 
            this.panelKeyLengthForPrivateKey.Controls.Add(this.radioKey1024bitForPrivateKey);
            this.panelKeyLengthForPrivateKey.Controls.Add(this.radioKey2048bitForPrivateKey);
            this.panelKeyLengthForPrivateKey.Location = new System.Drawing.Point(35, 29);
            this.panelKeyLengthForPrivateKey.Name = "panelKeyLengthForPrivateKey";
            this.panelKeyLengthForPrivateKey.Size = new System.Drawing.Size(392, 70);
            this.panelKeyLengthForPrivateKey.TabIndex = 1;
            // 
            // radioKey1024bitForPrivateKey
            // 
            this.radioKey1024bitForPrivateKey.AutoSize = true;
            // 
            // 
            // 
            this.radioKey1024bitForPrivateKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioKey1024bitForPrivateKey.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioKey1024bitForPrivateKey.Location = new System.Drawing.Point(3, 26);
            this.radioKey1024bitForPrivateKey.Name = "radioKey1024bitForPrivateKey";
            this.radioKey1024bitForPrivateKey.Size = new System.Drawing.Size(310, 17);
            this.radioKey1024bitForPrivateKey.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioKey1024bitForPrivateKey.TabIndex = 1;
            this.radioKey1024bitForPrivateKey.Tag = "TXT=KEY_LENGTH_1024BITS_0;";
            this.radioKey1024bitForPrivateKey.Text = "1024 bits (Encryption strength: Low, Performance: High)";
            // 
            // radioKey2048bitForPrivateKey
            // 
            this.radioKey2048bitForPrivateKey.AutoSize = true;
            // 
            // 
            // 
            this.radioKey2048bitForPrivateKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioKey2048bitForPrivateKey.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioKey2048bitForPrivateKey.Checked = true;
            this.radioKey2048bitForPrivateKey.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioKey2048bitForPrivateKey.CheckValue = "Y";
            this.radioKey2048bitForPrivateKey.Location = new System.Drawing.Point(3, 3);
            this.radioKey2048bitForPrivateKey.Name = "radioKey2048bitForPrivateKey";
            this.radioKey2048bitForPrivateKey.Size = new System.Drawing.Size(310, 17);
            this.radioKey2048bitForPrivateKey.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioKey2048bitForPrivateKey.TabIndex = 0;
            this.radioKey2048bitForPrivateKey.Tag = "TXT=KEY_LENGTH_2048BITS_0;";
            this.radioKey2048bitForPrivateKey.Text = "2048 bits (Encryption strength: High, Performance: Low)";
            this.radioKey2048bitForPrivateKey.CheckedChanged += new System.EventHandler(this.radioKey2048bitForPrivateKey_CheckedChanged);
            // 
            // lblKeyLengthForPrivateKey
            // 
            this.lblKeyLengthForPrivateKey.AutoSize = true;
            // 
            // 
            // 
            this.lblKeyLengthForPrivateKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblKeyLengthForPrivateKey.Location = new System.Drawing.Point(14, 6);
            this.lblKeyLengthForPrivateKey.Name = "lblKeyLengthForPrivateKey";
            this.lblKeyLengthForPrivateKey.Size = new System.Drawing.Size(63, 17);
            this.lblKeyLengthForPrivateKey.TabIndex = 0;
            this.lblKeyLengthForPrivateKey.Tag = "TXT=KEY_LENGTH_0;";
            this.lblKeyLengthForPrivateKey.Text = "Key length:";
            // 
            // wp5PLCsCertificate
            // 
            this.wp5PLCsCertificate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wp5PLCsCertificate.AntiAlias = false;
            this.wp5PLCsCertificate.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp5PLCsCertificate.BackButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp5PLCsCertificate.Controls.Add(this.panelPLCCertificate);
            this.wp5PLCsCertificate.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp5PLCsCertificate.HelpButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp5PLCsCertificate.HelpButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp5PLCsCertificate.Location = new System.Drawing.Point(7, 72);
            this.wp5PLCsCertificate.Name = "wp5PLCsCertificate";
            this.wp5PLCsCertificate.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp5PLCsCertificate.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp5PLCsCertificate.PageDescription = "The Certification Authority issues a PLC\'s certificate with the following setting" +
    "s.";
            this.wp5PLCsCertificate.PageTitle = "Set the PLC\'s certificate";
            this.wp5PLCsCertificate.Size = new System.Drawing.Size(570, 427);
            // 
            // 
            // 
            this.wp5PLCsCertificate.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp5PLCsCertificate.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp5PLCsCertificate.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wp5PLCsCertificate.TabIndex = 0;
            // 
            // panelPLCCertificate
            // 
            this.panelPLCCertificate.Controls.Add(this.dgvSubjectAlternativeName);
            this.panelPLCCertificate.Controls.Add(this.lblSubjectAlternativeName);
            this.panelPLCCertificate.Controls.Add(this.lblValidToForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.lblValidFromForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.chkOrgUnitForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.chkOrgNameForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.chkLocalityForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.chkStateProvinceForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.chkCountryForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.dtiValidToForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.dtiValidFromForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.txtOrgUnitForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.txtOrgNameForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.txtLocalityForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.txtStateProvinceForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.txtCountryForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.txtCommonNameForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.lblCommonNameForPLCCert);
            this.panelPLCCertificate.Controls.Add(this.lblSubjectForPLCCert);
            this.panelPLCCertificate.Location = new System.Drawing.Point(3, 3);
            this.panelPLCCertificate.Name = "panelPLCCertificate";
            this.panelPLCCertificate.Size = new System.Drawing.Size(539, 354);
            this.panelPLCCertificate.TabIndex = 0;
            // 
            // dgvSubjectAlternativeName
            // 
            this.dgvSubjectAlternativeName.AllowUserToAddRows = false;
            this.dgvSubjectAlternativeName.AllowUserToResizeColumns = false;
            this.dgvSubjectAlternativeName.AllowUserToResizeRows = false;
            this.dgvSubjectAlternativeName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSubjectAlternativeName.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dgvSubjectAlternativeName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSubjectAlternativeName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSubjectAlternativeName.DefaultCellStyle = dataGridViewCellStyle27;
            this.dgvSubjectAlternativeName.EnableHeadersVisualStyles = false;
            this.dgvSubjectAlternativeName.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvSubjectAlternativeName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dgvSubjectAlternativeName.Location = new System.Drawing.Point(212, 186);
            this.dgvSubjectAlternativeName.MultiSelect = false;
            this.dgvSubjectAlternativeName.Name = "dgvSubjectAlternativeName";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSubjectAlternativeName.RowHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dgvSubjectAlternativeName.RowHeadersVisible = false;
            this.dgvSubjectAlternativeName.RowTemplate.Height = 21;
            this.dgvSubjectAlternativeName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSubjectAlternativeName.Size = new System.Drawing.Size(310, 111);
            this.dgvSubjectAlternativeName.TabIndex = 14;
            this.dgvSubjectAlternativeName.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvSubjectAlternativeName_CellBeginEdit);
            this.dgvSubjectAlternativeName.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSubjectAlternativeName_CellEndEdit);
            this.dgvSubjectAlternativeName.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvSubjectAlternativeName_CellValidating);
            this.dgvSubjectAlternativeName.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvSubjectAlternativeName_UserDeletedRow);
            this.dgvSubjectAlternativeName.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvSubjectAlternativeName_UserDeletingRow);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Column1.HeaderText = "Value";
            this.Column1.MaxInputLength = 128;
            this.Column1.MinimumWidth = 307;
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.WatermarkText = null;
            this.Column1.Width = 307;
            // 
            // lblSubjectAlternativeName
            // 
            this.lblSubjectAlternativeName.AutoSize = true;
            // 
            // 
            // 
            this.lblSubjectAlternativeName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSubjectAlternativeName.Location = new System.Drawing.Point(3, 186);
            this.lblSubjectAlternativeName.Name = "lblSubjectAlternativeName";
            this.lblSubjectAlternativeName.Size = new System.Drawing.Size(135, 17);
            this.lblSubjectAlternativeName.TabIndex = 13;
            this.lblSubjectAlternativeName.Tag = "TXT=SUBJECT_ALTERNATIVE_NAME_0;";
            this.lblSubjectAlternativeName.Text = "Subject alternative name:";
            // 
            // lblValidToForPLCCert
            // 
            this.lblValidToForPLCCert.AutoSize = true;
            // 
            // 
            // 
            this.lblValidToForPLCCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValidToForPLCCert.Location = new System.Drawing.Point(3, 334);
            this.lblValidToForPLCCert.Name = "lblValidToForPLCCert";
            this.lblValidToForPLCCert.Size = new System.Drawing.Size(51, 17);
            this.lblValidToForPLCCert.TabIndex = 17;
            this.lblValidToForPLCCert.Tag = "TXT=MQTT_VALID_TO_0;";
            this.lblValidToForPLCCert.Text = "Valid To:";
            // 
            // lblValidFromForPLCCert
            // 
            this.lblValidFromForPLCCert.AutoSize = true;
            // 
            // 
            // 
            this.lblValidFromForPLCCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValidFromForPLCCert.Location = new System.Drawing.Point(3, 307);
            this.lblValidFromForPLCCert.Name = "lblValidFromForPLCCert";
            this.lblValidFromForPLCCert.Size = new System.Drawing.Size(64, 17);
            this.lblValidFromForPLCCert.TabIndex = 15;
            this.lblValidFromForPLCCert.Tag = "TXT=MQTT_VALID_FROM_0;";
            this.lblValidFromForPLCCert.Text = "Valid From:";
            // 
            // chkOrgUnitForPLCCert
            // 
            this.chkOrgUnitForPLCCert.AutoSize = true;
            // 
            // 
            // 
            this.chkOrgUnitForPLCCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOrgUnitForPLCCert.Location = new System.Drawing.Point(19, 161);
            this.chkOrgUnitForPLCCert.Name = "chkOrgUnitForPLCCert";
            this.chkOrgUnitForPLCCert.Size = new System.Drawing.Size(116, 17);
            this.chkOrgUnitForPLCCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOrgUnitForPLCCert.TabIndex = 11;
            this.chkOrgUnitForPLCCert.Tag = "TXT=ORGANIZATION_UNIT_0;";
            this.chkOrgUnitForPLCCert.Text = "Organization unit:";
            this.chkOrgUnitForPLCCert.CheckedChanged += new System.EventHandler(this.chkAnyForPLCCert_CheckedChanged);
            // 
            // chkOrgNameForPLCCert
            // 
            this.chkOrgNameForPLCCert.AutoSize = true;
            // 
            // 
            // 
            this.chkOrgNameForPLCCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOrgNameForPLCCert.Location = new System.Drawing.Point(19, 134);
            this.chkOrgNameForPLCCert.Name = "chkOrgNameForPLCCert";
            this.chkOrgNameForPLCCert.Size = new System.Drawing.Size(124, 17);
            this.chkOrgNameForPLCCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOrgNameForPLCCert.TabIndex = 9;
            this.chkOrgNameForPLCCert.Tag = "TXT=ORGANIZATION_NAME_0;";
            this.chkOrgNameForPLCCert.Text = "Organization name:";
            this.chkOrgNameForPLCCert.CheckedChanged += new System.EventHandler(this.chkAnyForPLCCert_CheckedChanged);
            // 
            // chkLocalityForPLCCert
            // 
            this.chkLocalityForPLCCert.AutoSize = true;
            // 
            // 
            // 
            this.chkLocalityForPLCCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLocalityForPLCCert.Location = new System.Drawing.Point(19, 107);
            this.chkLocalityForPLCCert.Name = "chkLocalityForPLCCert";
            this.chkLocalityForPLCCert.Size = new System.Drawing.Size(68, 17);
            this.chkLocalityForPLCCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLocalityForPLCCert.TabIndex = 7;
            this.chkLocalityForPLCCert.Tag = "TXT=LOCALITY_0;";
            this.chkLocalityForPLCCert.Text = "Locality:";
            this.chkLocalityForPLCCert.CheckedChanged += new System.EventHandler(this.chkAnyForPLCCert_CheckedChanged);
            // 
            // chkStateProvinceForPLCCert
            // 
            this.chkStateProvinceForPLCCert.AutoSize = true;
            // 
            // 
            // 
            this.chkStateProvinceForPLCCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkStateProvinceForPLCCert.Location = new System.Drawing.Point(19, 80);
            this.chkStateProvinceForPLCCert.Name = "chkStateProvinceForPLCCert";
            this.chkStateProvinceForPLCCert.Size = new System.Drawing.Size(116, 17);
            this.chkStateProvinceForPLCCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkStateProvinceForPLCCert.TabIndex = 5;
            this.chkStateProvinceForPLCCert.Tag = "TXT=STATE_OR_PROVINCE_0;";
            this.chkStateProvinceForPLCCert.Text = "State or province:";
            this.chkStateProvinceForPLCCert.CheckedChanged += new System.EventHandler(this.chkAnyForPLCCert_CheckedChanged);
            // 
            // chkCountryForPLCCert
            // 
            this.chkCountryForPLCCert.AutoSize = true;
            // 
            // 
            // 
            this.chkCountryForPLCCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCountryForPLCCert.Location = new System.Drawing.Point(19, 53);
            this.chkCountryForPLCCert.Name = "chkCountryForPLCCert";
            this.chkCountryForPLCCert.Size = new System.Drawing.Size(69, 17);
            this.chkCountryForPLCCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkCountryForPLCCert.TabIndex = 3;
            this.chkCountryForPLCCert.Tag = "TXT=COUNTRY_0;";
            this.chkCountryForPLCCert.Text = "Country:";
            this.chkCountryForPLCCert.CheckedChanged += new System.EventHandler(this.chkAnyForPLCCert_CheckedChanged);
            // 
            // dtiValidToForPLCCert
            // 
            this.dtiValidToForPLCCert.AllowEmptyState = false;
            // 
            // 
            // 
            this.dtiValidToForPLCCert.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiValidToForPLCCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dtiValidToForPLCCert.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiValidToForPLCCert.ButtonDropDown.Visible = true;
            this.dtiValidToForPLCCert.DateTimeSelectorVisibility = DevComponents.Editors.DateTimeAdv.eDateTimeSelectorVisibility.DateSelector;
            this.dtiValidToForPLCCert.IsPopupCalendarOpen = false;
            this.dtiValidToForPLCCert.Location = new System.Drawing.Point(212, 330);
            // 
            // 
            // 
            this.dtiValidToForPLCCert.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtiValidToForPLCCert.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidToForPLCCert.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtiValidToForPLCCert.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiValidToForPLCCert.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiValidToForPLCCert.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiValidToForPLCCert.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiValidToForPLCCert.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiValidToForPLCCert.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiValidToForPLCCert.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidToForPLCCert.MonthCalendar.DisplayMonth = new System.DateTime(2021, 3, 1, 0, 0, 0, 0);
            this.dtiValidToForPLCCert.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtiValidToForPLCCert.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtiValidToForPLCCert.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiValidToForPLCCert.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiValidToForPLCCert.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiValidToForPLCCert.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidToForPLCCert.MonthCalendar.TodayButtonVisible = true;
            this.dtiValidToForPLCCert.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtiValidToForPLCCert.Name = "dtiValidToForPLCCert";
            this.dtiValidToForPLCCert.Size = new System.Drawing.Size(200, 21);
            this.dtiValidToForPLCCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtiValidToForPLCCert.TabIndex = 18;
            // 
            // dtiValidFromForPLCCert
            // 
            this.dtiValidFromForPLCCert.AllowEmptyState = false;
            // 
            // 
            // 
            this.dtiValidFromForPLCCert.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiValidFromForPLCCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dtiValidFromForPLCCert.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiValidFromForPLCCert.ButtonDropDown.Visible = true;
            this.dtiValidFromForPLCCert.DateTimeSelectorVisibility = DevComponents.Editors.DateTimeAdv.eDateTimeSelectorVisibility.DateSelector;
            this.dtiValidFromForPLCCert.IsPopupCalendarOpen = false;
            this.dtiValidFromForPLCCert.Location = new System.Drawing.Point(212, 303);
            // 
            // 
            // 
            this.dtiValidFromForPLCCert.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtiValidFromForPLCCert.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidFromForPLCCert.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtiValidFromForPLCCert.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiValidFromForPLCCert.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiValidFromForPLCCert.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiValidFromForPLCCert.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiValidFromForPLCCert.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiValidFromForPLCCert.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiValidFromForPLCCert.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidFromForPLCCert.MonthCalendar.DisplayMonth = new System.DateTime(2021, 3, 1, 0, 0, 0, 0);
            this.dtiValidFromForPLCCert.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtiValidFromForPLCCert.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtiValidFromForPLCCert.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiValidFromForPLCCert.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiValidFromForPLCCert.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiValidFromForPLCCert.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiValidFromForPLCCert.MonthCalendar.TodayButtonVisible = true;
            this.dtiValidFromForPLCCert.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtiValidFromForPLCCert.Name = "dtiValidFromForPLCCert";
            this.dtiValidFromForPLCCert.Size = new System.Drawing.Size(200, 21);
            this.dtiValidFromForPLCCert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtiValidFromForPLCCert.TabIndex = 16;
            // 
            // txtOrgUnitForPLCCert
            // 
            // 
            // 
            // 
            this.txtOrgUnitForPLCCert.Border.Class = "TextBoxBorder";
            this.txtOrgUnitForPLCCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOrgUnitForPLCCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOrgUnitForPLCCert.Location = new System.Drawing.Point(212, 159);
            this.txtOrgUnitForPLCCert.MaxLength = 64;
            this.txtOrgUnitForPLCCert.Name = "txtOrgUnitForPLCCert";
            this.txtOrgUnitForPLCCert.Size = new System.Drawing.Size(310, 21);
            this.txtOrgUnitForPLCCert.TabIndex = 12;
            // 
            // txtOrgNameForPLCCert
            // 
            // 
            // 
            // 
            this.txtOrgNameForPLCCert.Border.Class = "TextBoxBorder";
            this.txtOrgNameForPLCCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOrgNameForPLCCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtOrgNameForPLCCert.Location = new System.Drawing.Point(212, 132);
            this.txtOrgNameForPLCCert.MaxLength = 64;
            this.txtOrgNameForPLCCert.Name = "txtOrgNameForPLCCert";
            this.txtOrgNameForPLCCert.Size = new System.Drawing.Size(310, 21);
            this.txtOrgNameForPLCCert.TabIndex = 10;
            // 
            // txtLocalityForPLCCert
            // 
            // 
            // 
            // 
            this.txtLocalityForPLCCert.Border.Class = "TextBoxBorder";
            this.txtLocalityForPLCCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLocalityForPLCCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLocalityForPLCCert.Location = new System.Drawing.Point(212, 105);
            this.txtLocalityForPLCCert.MaxLength = 128;
            this.txtLocalityForPLCCert.Name = "txtLocalityForPLCCert";
            this.txtLocalityForPLCCert.Size = new System.Drawing.Size(310, 21);
            this.txtLocalityForPLCCert.TabIndex = 8;
            // 
            // txtStateProvinceForPLCCert
            // 
            // 
            // 
            // 
            this.txtStateProvinceForPLCCert.Border.Class = "TextBoxBorder";
            this.txtStateProvinceForPLCCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStateProvinceForPLCCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStateProvinceForPLCCert.Location = new System.Drawing.Point(212, 78);
            this.txtStateProvinceForPLCCert.MaxLength = 128;
            this.txtStateProvinceForPLCCert.Name = "txtStateProvinceForPLCCert";
            this.txtStateProvinceForPLCCert.Size = new System.Drawing.Size(310, 21);
            this.txtStateProvinceForPLCCert.TabIndex = 6;
            // 
            // txtCountryForPLCCert
            // 
            // 
            // 
            // 
            this.txtCountryForPLCCert.Border.Class = "TextBoxBorder";
            this.txtCountryForPLCCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCountryForPLCCert.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCountryForPLCCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCountryForPLCCert.Location = new System.Drawing.Point(212, 51);
            this.txtCountryForPLCCert.MaxLength = 2;
            this.txtCountryForPLCCert.Name = "txtCountryForPLCCert";
            this.txtCountryForPLCCert.Size = new System.Drawing.Size(310, 21);
            this.txtCountryForPLCCert.TabIndex = 4;
            // 
            // txtCommonNameForPLCCert
            // 
            // 
            // 
            // 
            this.txtCommonNameForPLCCert.Border.Class = "TextBoxBorder";
            this.txtCommonNameForPLCCert.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCommonNameForPLCCert.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCommonNameForPLCCert.Location = new System.Drawing.Point(212, 24);
            this.txtCommonNameForPLCCert.MaxLength = 128;
            this.txtCommonNameForPLCCert.Name = "txtCommonNameForPLCCert";
            this.txtCommonNameForPLCCert.Size = new System.Drawing.Size(310, 21);
            this.txtCommonNameForPLCCert.TabIndex = 2;
            this.txtCommonNameForPLCCert.WatermarkText = "Enter domain name or IP address...";
            this.txtCommonNameForPLCCert.TextChanged += new System.EventHandler(this.txtCommonNameForPLCCert_TextChanged);
            // 
            // lblCommonNameForPLCCert
            // 
            this.lblCommonNameForPLCCert.AutoSize = true;
            // 
            // 
            // 
            this.lblCommonNameForPLCCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommonNameForPLCCert.Location = new System.Drawing.Point(19, 26);
            this.lblCommonNameForPLCCert.Name = "lblCommonNameForPLCCert";
            this.lblCommonNameForPLCCert.Size = new System.Drawing.Size(86, 17);
            this.lblCommonNameForPLCCert.TabIndex = 1;
            this.lblCommonNameForPLCCert.Tag = "TXT=COMMON_NAME_0;";
            this.lblCommonNameForPLCCert.Text = "Common name:";
            // 
            // lblSubjectForPLCCert
            // 
            this.lblSubjectForPLCCert.AutoSize = true;
            // 
            // 
            // 
            this.lblSubjectForPLCCert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSubjectForPLCCert.Location = new System.Drawing.Point(3, 5);
            this.lblSubjectForPLCCert.Name = "lblSubjectForPLCCert";
            this.lblSubjectForPLCCert.Size = new System.Drawing.Size(47, 17);
            this.lblSubjectForPLCCert.TabIndex = 0;
            this.lblSubjectForPLCCert.Tag = "TXT=MQTT_SUBJECT_0";
            this.lblSubjectForPLCCert.Text = "Subject:";
            // 
            // wp6ConfirmSettingItems
            // 
            this.wp6ConfirmSettingItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wp6ConfirmSettingItems.AntiAlias = false;
            this.wp6ConfirmSettingItems.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp6ConfirmSettingItems.CancelButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp6ConfirmSettingItems.Controls.Add(this.txtConfirmation);
            this.wp6ConfirmSettingItems.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp6ConfirmSettingItems.HelpButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp6ConfirmSettingItems.HelpButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp6ConfirmSettingItems.Location = new System.Drawing.Point(7, 72);
            this.wp6ConfirmSettingItems.Name = "wp6ConfirmSettingItems";
            this.wp6ConfirmSettingItems.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp6ConfirmSettingItems.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp6ConfirmSettingItems.PageDescription = "If you are satisfied with the following information, please click \"Next\".If a sec" +
    "urity warning appeared then, click \"Yes\".";
            this.wp6ConfirmSettingItems.PageTitle = "Confirm setting items";
            this.wp6ConfirmSettingItems.Size = new System.Drawing.Size(570, 427);
            // 
            // 
            // 
            this.wp6ConfirmSettingItems.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp6ConfirmSettingItems.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp6ConfirmSettingItems.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wp6ConfirmSettingItems.TabIndex = 0;
            // 
            // txtConfirmation
            // 
            this.txtConfirmation.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtConfirmation.Border.Class = "TextBoxBorder";
            this.txtConfirmation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtConfirmation.Location = new System.Drawing.Point(23, 3);
            this.txtConfirmation.Multiline = true;
            this.txtConfirmation.Name = "txtConfirmation";
            this.txtConfirmation.ReadOnly = true;
            this.txtConfirmation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtConfirmation.Size = new System.Drawing.Size(523, 322);
            this.txtConfirmation.TabIndex = 1;
            // 
            // wp7Finished
            // 
            this.wp7Finished.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wp7Finished.AntiAlias = false;
            this.wp7Finished.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp7Finished.BackButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp7Finished.CancelButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp7Finished.CancelButtonVisible = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp7Finished.Controls.Add(this.flowLayoutPanel1);
            this.wp7Finished.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wp7Finished.Location = new System.Drawing.Point(7, 72);
            this.wp7Finished.Name = "wp7Finished";
            this.wp7Finished.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp7Finished.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wp7Finished.PageTitle = "Completed";
            this.wp7Finished.Size = new System.Drawing.Size(570, 427);
            // 
            // 
            // 
            this.wp7Finished.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp7Finished.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.wp7Finished.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wp7Finished.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblResult);
            this.flowLayoutPanel1.Controls.Add(this.lblEmpty1);
            this.flowLayoutPanel1.Controls.Add(this.lblCAsRootCertificateAndPrivateKey);
            this.flowLayoutPanel1.Controls.Add(this.panelDiscardOrKeep);
            this.flowLayoutPanel1.Controls.Add(this.lblEmpty2);
            this.flowLayoutPanel1.Controls.Add(this.lblExplanationRootCertificate);
            this.flowLayoutPanel1.Controls.Add(this.btnExportCAsRootCertificate);
            this.flowLayoutPanel1.Controls.Add(this.lblEmpty3);
            this.flowLayoutPanel1.Controls.Add(this.lblExplanationRootPrivateKey);
            this.flowLayoutPanel1.Controls.Add(this.btnExportCAsPrivateKey);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(17, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(543, 427);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(3, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(0, 13);
            this.lblResult.TabIndex = 0;
            this.lblResult.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblResult_LinkClicked);
            // 
            // lblEmpty1
            // 
            // 
            // 
            // 
            this.lblEmpty1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEmpty1.Location = new System.Drawing.Point(3, 16);
            this.lblEmpty1.Name = "lblEmpty1";
            this.lblEmpty1.Size = new System.Drawing.Size(75, 10);
            this.lblEmpty1.TabIndex = 1;
            this.lblEmpty1.Text = " ";
            // 
            // lblCAsRootCertificateAndPrivateKey
            // 
            this.lblCAsRootCertificateAndPrivateKey.AutoSize = true;
            // 
            // 
            // 
            this.lblCAsRootCertificateAndPrivateKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCAsRootCertificateAndPrivateKey.Location = new System.Drawing.Point(3, 32);
            this.lblCAsRootCertificateAndPrivateKey.Name = "lblCAsRootCertificateAndPrivateKey";
            this.lblCAsRootCertificateAndPrivateKey.Size = new System.Drawing.Size(279, 17);
            this.lblCAsRootCertificateAndPrivateKey.TabIndex = 2;
            this.lblCAsRootCertificateAndPrivateKey.Tag = "TXT=CA_ROOT_CERT_PRIVATEKEY_0;";
            this.lblCAsRootCertificateAndPrivateKey.Text = "Certification Authority\'s root certificate and private key";
            // 
            // panelDiscardOrKeep
            // 
            this.panelDiscardOrKeep.Controls.Add(this.radioKeep);
            this.panelDiscardOrKeep.Controls.Add(this.radioDiscard);
            this.panelDiscardOrKeep.Location = new System.Drawing.Point(0, 52);
            this.panelDiscardOrKeep.Margin = new System.Windows.Forms.Padding(0);
            this.panelDiscardOrKeep.Name = "panelDiscardOrKeep";
            this.panelDiscardOrKeep.Size = new System.Drawing.Size(478, 47);
            this.panelDiscardOrKeep.TabIndex = 3;
            // 
            // radioKeep
            // 
            this.radioKeep.AutoSize = true;
            // 
            // 
            // 
            this.radioKeep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioKeep.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioKeep.Checked = true;
            this.radioKeep.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioKeep.CheckValue = "Y";
            this.radioKeep.Location = new System.Drawing.Point(27, 3);
            this.radioKeep.Name = "radioKeep";
            this.radioKeep.Size = new System.Drawing.Size(51, 17);
            this.radioKeep.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioKeep.TabIndex = 0;
            this.radioKeep.Tag = "TXT=KEEP_CA_ROOTCERT_PRIVATEKEY_0;";
            this.radioKeep.Text = "Keep";
            // 
            // radioDiscard
            // 
            this.radioDiscard.AutoSize = true;
            // 
            // 
            // 
            this.radioDiscard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.radioDiscard.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioDiscard.Location = new System.Drawing.Point(27, 26);
            this.radioDiscard.Name = "radioDiscard";
            this.radioDiscard.Size = new System.Drawing.Size(63, 17);
            this.radioDiscard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.radioDiscard.TabIndex = 1;
            this.radioDiscard.TabStop = false;
            this.radioDiscard.Tag = "TXT=DISCARD_CA_ROOTCERT_PRIVATEKEY_0;";
            this.radioDiscard.Text = "Discard";
            // 
            // lblEmpty2
            // 
            // 
            // 
            // 
            this.lblEmpty2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEmpty2.Location = new System.Drawing.Point(3, 102);
            this.lblEmpty2.Name = "lblEmpty2";
            this.lblEmpty2.Size = new System.Drawing.Size(75, 10);
            this.lblEmpty2.TabIndex = 4;
            this.lblEmpty2.Text = " ";
            // 
            // lblExplanationRootCertificate
            // 
            this.lblExplanationRootCertificate.AutoSize = true;
            // 
            // 
            // 
            this.lblExplanationRootCertificate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExplanationRootCertificate.Location = new System.Drawing.Point(3, 118);
            this.lblExplanationRootCertificate.Name = "lblExplanationRootCertificate";
            this.lblExplanationRootCertificate.Size = new System.Drawing.Size(1295, 17);
            this.lblExplanationRootCertificate.TabIndex = 5;
            this.lblExplanationRootCertificate.Tag = "TXT=WEB_SERVER_EXPORT_CERTIFICATION_AUTHORITY\'S_ROOT_CERTIFICATE_DESCRIPTION_0;";
            this.lblExplanationRootCertificate.Text = resources.GetString("lblExplanationRootCertificate.Text");
            this.lblExplanationRootCertificate.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblExplanationRootCertificate.WordWrap = true;
            // 
            // btnExportCAsRootCertificate
            // 
            this.btnExportCAsRootCertificate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportCAsRootCertificate.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnExportCAsRootCertificate.Location = new System.Drawing.Point(3, 141);
            this.btnExportCAsRootCertificate.Name = "btnExportCAsRootCertificate";
            this.btnExportCAsRootCertificate.Size = new System.Drawing.Size(337, 23);
            this.btnExportCAsRootCertificate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExportCAsRootCertificate.TabIndex = 6;
            this.btnExportCAsRootCertificate.Tag = "TXT=WEB_SERVER_EXPORT_CERTIFICATION_AUTHORITY\'S_ROOT_CERTIFICATE_0;";
            this.btnExportCAsRootCertificate.Text = "Export Certification Authority\'s root certificate";
            this.btnExportCAsRootCertificate.Click += new System.EventHandler(this.btnExportCAsRootCertificate_Click);
            // 
            // lblEmpty3
            // 
            // 
            // 
            // 
            this.lblEmpty3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEmpty3.Location = new System.Drawing.Point(3, 170);
            this.lblEmpty3.Name = "lblEmpty3";
            this.lblEmpty3.Size = new System.Drawing.Size(75, 10);
            this.lblEmpty3.TabIndex = 7;
            this.lblEmpty3.Text = " ";
            // 
            // lblExplanationRootPrivateKey
            // 
            this.lblExplanationRootPrivateKey.AutoSize = true;
            // 
            // 
            // 
            this.lblExplanationRootPrivateKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExplanationRootPrivateKey.Location = new System.Drawing.Point(3, 186);
            this.lblExplanationRootPrivateKey.Name = "lblExplanationRootPrivateKey";
            this.lblExplanationRootPrivateKey.Size = new System.Drawing.Size(1581, 17);
            this.lblExplanationRootPrivateKey.TabIndex = 8;
            this.lblExplanationRootPrivateKey.Tag = "";
            this.lblExplanationRootPrivateKey.Text = resources.GetString("lblExplanationRootPrivateKey.Text");
            this.lblExplanationRootPrivateKey.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblExplanationRootPrivateKey.WordWrap = true;
            // 
            // btnExportCAsPrivateKey
            // 
            this.btnExportCAsPrivateKey.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportCAsPrivateKey.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnExportCAsPrivateKey.Location = new System.Drawing.Point(3, 209);
            this.btnExportCAsPrivateKey.Name = "btnExportCAsPrivateKey";
            this.btnExportCAsPrivateKey.Size = new System.Drawing.Size(337, 23);
            this.btnExportCAsPrivateKey.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExportCAsPrivateKey.TabIndex = 9;
            this.btnExportCAsPrivateKey.Tag = "TXT=WEB_SERVER_EXPORT_CERTIFICATION_AUTHORITY\'S_PRIVATE_KEY_0;";
            this.btnExportCAsPrivateKey.Text = "Export Certification Authority\'s private key";
            this.btnExportCAsPrivateKey.Click += new System.EventHandler(this.btnExportCAsPrivateKey_Click);
            // 
            // dataGridViewWatermarkColumn1
            // 
            this.dataGridViewWatermarkColumn1.HeaderText = "Value";
            this.dataGridViewWatermarkColumn1.MaxInputLength = 128;
            this.dataGridViewWatermarkColumn1.Name = "dataGridViewWatermarkColumn1";
            this.dataGridViewWatermarkColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewWatermarkColumn1.WatermarkText = null;
            this.dataGridViewWatermarkColumn1.Width = 307;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 128;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 307;
            // 
            // BatchSettingWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 561);
            this.Controls.Add(this.wizardControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchSettingWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=BATCH_SETTING_WIZARD_0;";
            this.Text = "Batch setting of certificate and private key";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BatchSettingWizard_FormClosed);
            this.Load += new System.EventHandler(this.BatchSettingWizard_Load);
            this.wizardControl.ResumeLayout(false);
            this.wp1WelcomToBatchSettingsWizard.ResumeLayout(false);
            this.wp2Notes.ResumeLayout(false);
            this.panelNotesRadio.ResumeLayout(false);
            this.panelNotesRadio.PerformLayout();
            this.wp3CertificationAuthoritysRootCertificate.ResumeLayout(false);
            this.wp3CertificationAuthoritysRootCertificate.PerformLayout();
            this.panelCreateCertificationAuthoritysRootCertificate.ResumeLayout(false);
            this.panelCreateCertificationAuthoritysRootCertificate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtiValidToForRootCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiValidFromForRootCert)).EndInit();
            this.wp4PLCsPrivateKey.ResumeLayout(false);
            this.wp4PLCsPrivateKey.PerformLayout();
            this.panelKeyLengthForPrivateKey.ResumeLayout(false);
            this.panelKeyLengthForPrivateKey.PerformLayout();
            this.wp5PLCsCertificate.ResumeLayout(false);
            this.panelPLCCertificate.ResumeLayout(false);
            this.panelPLCCertificate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubjectAlternativeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiValidToForPLCCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiValidFromForPLCCert)).EndInit();
            this.wp6ConfirmSettingItems.ResumeLayout(false);
            this.wp7Finished.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelDiscardOrKeep.ResumeLayout(false);
            this.panelDiscardOrKeep.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
