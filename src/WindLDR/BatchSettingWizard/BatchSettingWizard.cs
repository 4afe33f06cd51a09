/*
 * Runs a Windows Forms wizard that sets up a certificate authority root certificate, a PLC private
 * key and a PLC certificate in one pass. The constructor loads any previously saved root
 * certificate and key over the WCF client, localises page titles and texts, then sets control
 * defaults, including whether the reuse option can be chosen at all. The root certificate page is
 * checked by ValidateInputValueForWP3CertificationAuthoritysRootCertificate, which also fills the
 * shared rootCACertificate and rootCAPrivateKey fields. Later steps read those fields and the
 * subject alternative name grid through the date and name helper methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace WindLDR.BatchSettingWizard
{
    public partial class BatchSettingWizard : Form
    {
        #region Private Fields
        /// <summary>
        /// Raw certificate and private key bytes from the earlier run, kept as private copies; both
        /// stay null when nothing came back, and InitializeControl then disables the reuse option.
        /// </summary>
        private byte[] reuseRootCACertificateArray;
        private byte[] reuseRootCAPrivateKeyArray;
        /// <summary>
        /// Filled by root page validation, either built new or parsed from the reuse bytes;
        /// GetDateOfPreparedRootCertificate reads it, so it must be set before that call.
        /// </summary>
        private X509Certificate2 rootCACertificate;
        private X509Certificate2 plcCertificate;
        private RSACryptoServiceProvider rootCAPrivateKey;
        private RSACryptoServiceProvider plcPrivateKey;
        private Wizard wizardControl;
        private WizardPage wp1WelcomToBatchSettingsWizard;
        private LinkLabel lblWelcomDescription;
        private WizardPage wp2Notes;
        private TextBoxX txtNotesDescription;
        private Panel panelNotesRadio;
        private CheckBoxX radioNotesDoNotAccept;
        private CheckBoxX radioNotesAccept;
        private WizardPage wp3CertificationAuthoritysRootCertificate;
        private ButtonX btnDetails;
        private CheckBoxX radioReuseCertificationAuthoritysRootCertificate;
        private Panel panelCreateCertificationAuthoritysRootCertificate;
        private LabelX lblValidTo;
        private LabelX lblValidFrom;
        private CheckBoxX chkOrgUnitForRootCert;
        private CheckBoxX chkOrgNameForRootCert;
        private CheckBoxX chkLocalityForRootCert;
        private CheckBoxX chkStateProvinceForRootCert;
        private CheckBoxX chkCountryForRootCert;
        private DateTimeInput dtiValidToForRootCert;
        private DateTimeInput dtiValidFromForRootCert;
        private TextBoxX txtOrgUnitForRootCert;
        private TextBoxX txtOrgNameForRootCert;
        private TextBoxX txtLocalityForRootCert;
        private TextBoxX txtStateProvinceForRootCert;
        private TextBoxX txtCountryForRootCert;
        private TextBoxX txtCommonNameForRootCert;
        private LabelX lblCommonNameRootCert;
        private LabelX lblIssuerSubject;
        private WizardPage wp4PLCsPrivateKey;
        private WizardPage wp5PLCsCertificate;
        private WizardPage wp6ConfirmSettingItems;
        private WizardPage wp7Finished;
        private Panel panelKeyLengthForPrivateKey;
        private CheckBoxX radioKey1024bitForPrivateKey;
        private CheckBoxX radioKey2048bitForPrivateKey;
        private LabelX lblKeyLengthForPrivateKey;
        private CheckBoxX radioCreateCertificationAuhoritysRootCertificate;
        private Panel panelPLCCertificate;
        private DataGridViewX dgvSubjectAlternativeName;
        private LabelX lblSubjectAlternativeName;
        private LabelX lblValidToForPLCCert;
        private LabelX lblValidFromForPLCCert;
        private CheckBoxX chkOrgUnitForPLCCert;
        private CheckBoxX chkOrgNameForPLCCert;
        private CheckBoxX chkLocalityForPLCCert;
        private CheckBoxX chkStateProvinceForPLCCert;
        private CheckBoxX chkCountryForPLCCert;
        private DateTimeInput dtiValidToForPLCCert;
        private DateTimeInput dtiValidFromForPLCCert;
        private TextBoxX txtOrgUnitForPLCCert;
        private TextBoxX txtOrgNameForPLCCert;
        private TextBoxX txtLocalityForPLCCert;
        private TextBoxX txtStateProvinceForPLCCert;
        private TextBoxX txtCountryForPLCCert;
        private TextBoxX txtCommonNameForPLCCert;
        private LabelX lblCommonNameForPLCCert;
        private LabelX lblSubjectForPLCCert;
        private TextBoxX txtConfirmation;
        private ButtonX btnExportCAsPrivateKey;
        private ButtonX btnExportCAsRootCertificate;
        private Panel panelDiscardOrKeep;
        private CheckBoxX radioKeep;
        private CheckBoxX radioDiscard;
        private LabelX lblCAsRootCertificateAndPrivateKey;
        private LinkLabel lblResult;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Common.DataViewAutoFilter.DataGridViewWatermarkColumn dataGridViewWatermarkColumn1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Common.DataViewAutoFilter.DataGridViewWatermarkColumn Column1;
        private LinkLabel lblExplainingEachKeyLength;
        private LabelX lblExplanationRootPrivateKey;
        private LabelX lblExplanationRootCertificate;
        private LabelX lblEmpty1;
        private LabelX lblEmpty2;
        private LabelX lblEmpty3;
        protected readonly int maxRowsForSubjectAlternativeNames = 10;
        /// <summary>
        /// Start empty and are replaced in InitializeControl with pairs of an optional subject
        /// field check box and its text box.
        /// </summary>
        private Dictionary<CheckBoxX, TextBoxX> dicRootCertPageCtrlList = new Dictionary<CheckBoxX, TextBoxX>();
        private Dictionary<CheckBoxX, TextBoxX> dicPLCCertPageCtrlList = new Dictionary<CheckBoxX, TextBoxX>();

        private readonly Color CellWatermarkColor = Color.Gray;
        private readonly Color CellTextColor = SystemColors.WindowText;
        #endregion
        public BatchSettingWizard()
        {
            // The container must exist before InitializeComponent so designer-created components
            // can register in it, and InitializeControl later hands it to the StyleManager.
            components = new System.ComponentModel.Container();
            InitializeComponent();
            // In the designer there is no WCF client or resource data to load, so the constructor
            // stops once the layout is built.
            if (DesignMode)
            {
                return;
            }
            // Must run before InitializeControl, which reads the two reuse arrays to decide
            // whether reuse can be offered.
            LoadReuseCertificateAndPrivateKey();
            InitializeMultiLanguages();
            InitializeControl();
        }
        #region Private Methods
        /// <summary>
        /// Walks the enum values in ascending order and returns the first whose page at the same
        /// position has this title, so it relies on enum values matching page positions and on
        /// titles already set by InitializeMultiLanguages; an unknown title throws.
        /// </summary>
        private EnumWPIndex GetIndexOfWizardPage(string pageTile)
        {
            foreach (EnumWPIndex enumIndex in Enum.GetValues(typeof(EnumWPIndex)))
            {
                if (wizardControl.WizardPages[(int)enumIndex].PageTitle == pageTile)
                {
                    return enumIndex;
                }
            }
            throw new Exception(string.Format("Page Index not found => {0}", pageTile));
        }
        /// <summary>
        /// Turns a &lt;LinkArea&gt;...&lt;/LinkArea&gt; span into the label's single link. For "See
        /// &lt;LinkArea&gt;help&lt;/LinkArea&gt; now" the start is 4, text becomes "See
        /// help&lt;/LinkArea&gt; now", the end is 8, text becomes "See help now" and the link
        /// covers start 4, length 4.
        /// </summary>
        private void SetHyperLinkForLinkLabel(LinkLabel linkLabel)
        {
            // Old links are cleared first, so a label with no markup ends up with no link at all.
            linkLabel.Links.Clear();
            int indexOfLinkAreaStart = linkLabel.Text.IndexOf("<LinkArea>");
            if (indexOfLinkAreaStart < 0)
            {
                return;
            }
            linkLabel.Text = linkLabel.Text.Remove(indexOfLinkAreaStart, "<LinkArea>".Length);
            int indexOfLinkAreaEnd = linkLabel.Text.IndexOf("</LinkArea>");
            // If only the opening tag is present it has already been stripped from the text, and
            // the label is left without a link.
            if (indexOfLinkAreaEnd < 0)
            {
                return;
            }
            linkLabel.Text = linkLabel.Text.Remove(indexOfLinkAreaEnd, "</LinkArea>".Length);
            linkLabel.Links.Add(indexOfLinkAreaStart, (indexOfLinkAreaEnd - indexOfLinkAreaStart));
        }
        private void InitializeMultiLanguages()
        {
            // Generic control strings are loaded first; the explicit assignments below then
            // override button texts, titles and descriptions.
            Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);

            Globals.ResourceManagement.XMLResourceManager xmlResourceManager = Globals.ResourceManagement.XMLResourceManager.Default;
            wizardControl.BackButtonText = xmlResourceManager.GetMLString("BATCH_SETTING_WIZARD_BACK_0", "< Back");
            wizardControl.NextButtonText = xmlResourceManager.GetMLString("BATCH_SETTING_WIZARD_NEXT_0", "Next >");
            wizardControl.FinishButtonText = xmlResourceManager.GetMLString("BATCH_SETTING_WIZARD_FINISH_0", "Finish");
            wizardControl.CancelButtonText = xmlResourceManager.GetMLString("IDS_CANCEL", "Cancel");

            // Titles are indexed by EnumWPIndex, so the enum order must match the order of pages
            // in wizardControl.WizardPages.
            wizardControl.WizardPages[(int)EnumWPIndex.wp1WelcomToBatchSettingsWizard].PageTitle = xmlResourceManager.GetMLString("PAGE_WELCOME_TITLE_0", @"Welcome to batch setting of certificate and private key wizard");
            wizardControl.WizardPages[(int)EnumWPIndex.wp2Notes].PageTitle = xmlResourceManager.GetMLString("PAGE_NOTES_TITLE_0", @"Notes");
            wizardControl.WizardPages[(int)EnumWPIndex.wp3CertificationAuthoritysRootCertificate].PageTitle = xmlResourceManager.GetMLString("PAGE_ROOT_CERT_TITLE_0", @"Set the Certification Authority's root certificate");
            wizardControl.WizardPages[(int)EnumWPIndex.wp4PLCsPrivateKey].PageTitle = xmlResourceManager.GetMLString("PAGE_PLC_PRIVATEKEY_TITLE_0", @"Set the PLC's private key");
            wizardControl.WizardPages[(int)EnumWPIndex.wp5PLCsCertificate].PageTitle = xmlResourceManager.GetMLString("PAGE_PLC_CERT_TITLE_0", @"Set the PLC's certificate");
            wizardControl.WizardPages[(int)EnumWPIndex.wp6ConfirmSettingItems].PageTitle = xmlResourceManager.GetMLString("PAGE_CONFIRM_TITLE_0", @"Confirm setting items");
            wizardControl.WizardPages[(int)EnumWPIndex.wp7Finished].PageTitle = xmlResourceManager.GetMLString("IDS_COMPLETED_1", "Completed");

            wizardControl.WizardPages[(int)EnumWPIndex.wp1WelcomToBatchSettingsWizard].PageDescription = string.Empty;
            wizardControl.WizardPages[(int)EnumWPIndex.wp2Notes].PageDescription = xmlResourceManager.GetMLString("PAGE_NOTES_PLEASE_READ_0", @"Please read the following notes.");
            wizardControl.WizardPages[(int)EnumWPIndex.wp3CertificationAuthoritysRootCertificate].PageDescription = xmlResourceManager.GetMLString("PAGE_ROOT_CERT_DESCRIPTION_0", @"Create a Certification Authority's root certificate, or reuse previously created one.");
            wizardControl.WizardPages[(int)EnumWPIndex.wp4PLCsPrivateKey].PageDescription = xmlResourceManager.GetMLString("PAGE_PLC_PRIVATEKEY_DESCRIPTION_0", @"Create a PLC's private key with the following settings.");
            wizardControl.WizardPages[(int)EnumWPIndex.wp5PLCsCertificate].PageDescription = xmlResourceManager.GetMLString("PAGE_PLC_CERT_DESCRIPTION_0", @"The Certification Authority issues a PLC's certificate with the following settings.");
            wizardControl.WizardPages[(int)EnumWPIndex.wp6ConfirmSettingItems].PageDescription = xmlResourceManager.GetMLString("PAGE_CONFIRM_DESCRIPTION_0", "If you are satisfied with the following information, please click \"Next\".\r\nIf a security warning appeared then, click \"Yes\".");
            wizardControl.WizardPages[(int)EnumWPIndex.wp7Finished].PageDescription = string.Empty;

            // Each description gets a five-space indent at its start and after each line break, so
            // "A\r\nB" becomes "     A\r\n     B"; pages with an empty description end up holding
            // only the indent.
            string stringIndent = "     ";
            foreach (WizardPage page in wizardControl.WizardPages)
            {
                page.PageDescription = stringIndent + page.PageDescription;
                page.PageDescription = page.PageDescription.Replace("\r\n", "\r\n" + stringIndent);
            }

            // Runs after UpdateStrings so the markup it strips comes from the localised label
            // text.
            SetHyperLinkForLinkLabel(lblWelcomDescription);
            SetHyperLinkForLinkLabel(lblExplainingEachKeyLength);

            txtCommonNameForPLCCert.WatermarkText = xmlResourceManager.GetMLString("ENTER_DOMAIN_NAME_OR_IP_ADDRESS_0", "Enter domain name or IP address...");

            dgvSubjectAlternativeName.Columns[0].HeaderText = xmlResourceManager.GetMLString("VALUE_0", "Value");
            // Adds one row so the grid shows an entry line before the watermark is applied to it.
            dgvSubjectAlternativeName.Rows.Add();
            dgvSubjectAlternativeName_SetWatermark();
        }
        private void InitializeControl()
        {
            if (components != null)
            {
                // The style manager is registered in the form's container and gives the wizard a
                // Metro look with an orange accent on white.
                StyleManager styleManager = new StyleManager(components);
                styleManager.ManagerStyle = eStyle.Metro;
                styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(Color.White, Color.FromArgb(0xff, 0xa3, 0x1a));
            }

            dicRootCertPageCtrlList = new Dictionary<CheckBoxX, TextBoxX>
            {
                { chkCountryForRootCert, txtCountryForRootCert },
                { chkStateProvinceForRootCert, txtStateProvinceForRootCert },
                { chkLocalityForRootCert, txtLocalityForRootCert },
                { chkOrgNameForRootCert, txtOrgNameForRootCert },
                { chkOrgUnitForRootCert, txtOrgUnitForRootCert },
            };
            // Every optional subject field starts unchecked with its text box disabled, so only
            // the common name is used until the user ticks a field.
            foreach (KeyValuePair<CheckBoxX, TextBoxX> pair in dicRootCertPageCtrlList)
            {
                pair.Key.Checked = false;
                pair.Value.Enabled = false;
            }
            // The country box is prefilled with the current region's two-letter code in upper
            // case, even though it stays disabled until its check box is ticked.
            txtCountryForRootCert.Text = RegionInfo.CurrentRegion.TwoLetterISORegionName.ToUpperInvariant();
            dtiValidFromForRootCert.Value = DateTime.Now;
            // A new root certificate defaults to one year of validity from now; the PLC
            // certificate below defaults to 60 days.
            dtiValidToForRootCert.Value = DateTime.Now.AddDays(365);

            // Reuse needs both the certificate and the key; if either is missing, create mode is
            // forced and the reuse option cannot be selected.
            if (reuseRootCACertificateArray == null || reuseRootCAPrivateKeyArray == null)
            {
                radioReuseCertificationAuthoritysRootCertificate.Enabled = false;
                radioCreateCertificationAuhoritysRootCertificate.Checked = true;
            }
            // Called after the radio state is final, so it sees the forced create mode when reuse
            // is not available.
            EnabledNextButtonForRootCertPage();

            dicPLCCertPageCtrlList = new Dictionary<CheckBoxX, TextBoxX>
            {
                { chkCountryForPLCCert, txtCountryForPLCCert },
                { chkStateProvinceForPLCCert, txtStateProvinceForPLCCert },
                { chkLocalityForPLCCert, txtLocalityForPLCCert },
                { chkOrgNameForPLCCert, txtOrgNameForPLCCert },
                { chkOrgUnitForPLCCert, txtOrgUnitForPLCCert },
            };
            foreach (KeyValuePair<CheckBoxX, TextBoxX> pair in dicPLCCertPageCtrlList)
            {
                pair.Key.Checked = false;
                pair.Value.Enabled = false;
            }
            txtCountryForPLCCert.Text = RegionInfo.CurrentRegion.TwoLetterISORegionName.ToUpperInvariant();
            dtiValidFromForPLCCert.Value = DateTime.Now;
            dtiValidToForPLCCert.Value = DateTime.Now.AddDays(60);
        }
        private void LoadReuseCertificateAndPrivateKey()
        {
            // Expects element 0 to hold the certificate and element 1 the private key; a null
            // reply leaves both reuse fields null.
            byte[][] rootCeritificateAndRootPrivateKey = WCFForBatchSettingWizard.BatchSettingWizardWCFClient.Instance.SendRequestRootCertificateAndPrivateKey();
            if (rootCeritificateAndRootPrivateKey != null)
            {
                reuseRootCACertificateArray = Globals.Functions.GlobalFunctions.ByteArrayCopy(rootCeritificateAndRootPrivateKey[0]);
                reuseRootCAPrivateKeyArray = Globals.Functions.GlobalFunctions.ByteArrayCopy(rootCeritificateAndRootPrivateKey[1]);
            }
        }
        private void DispErrorMessageBox(string errorMessage)
        {
            MessageBox.Show(errorMessage, Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Checks each pair in list order and stops at the first bad text, showing the message and
        /// focusing that box. A null check box means the text is always checked, as used for the
        /// mandatory common name; unchecked optional fields are skipped.
        /// </summary>
        private bool ValidateNotPrintableOfTextBoxAndCheckBox(List<Tuple<CheckBoxX, TextBoxX>> chkCtrlList, string errorMessage)
        {
            foreach (Tuple<CheckBoxX, TextBoxX> tuple in chkCtrlList)
            {
                if (tuple.Item1 == null
                    || tuple.Item1.Checked)
                {
                    if (!DialogManager.TLSSSLHelperFunctions.ValidateNotPrintableString(tuple.Item2.Text))
                    {
                        DispErrorMessageBox(errorMessage);
                        tuple.Item2.Focus();
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// In create mode the picker dates are returned with the time cut off; in reuse mode the
        /// loaded certificate's NotBefore or NotAfter is returned, including its time of day.
        /// </summary>
        private DateTime GetDateOfRootCertificate(EnumDateType dateType)
        {
            DateTime ret;
            if (radioCreateCertificationAuhoritysRootCertificate.Checked)
            {
                ret = ((dateType == EnumDateType.From) ? dtiValidFromForRootCert.Value.Date : dtiValidToForRootCert.Value.Date);
            }
            else
            {
                ret = GetDateOfPreparedRootCertificate(dateType);
            }
            return ret;
        }
        private DateTime GetDateOfPreparedRootCertificate(EnumDateType dateType)
        {
            DateTime ret;
            // rootCACertificate is only set during root page validation, so this must not be
            // called before that step has run.
            ret = ((dateType == EnumDateType.From) ? rootCACertificate.NotBefore : rootCACertificate.NotAfter);
            return ret;
        }
        /// <summary>
        /// Reads column 0 of every row and keeps only non-empty values in grid order, so blank rows
        /// and cells left with no value add nothing.
        /// </summary>
        private List<string> GetListValuesOfSubjectAlternativeNames()
        {
            List<string> listStrValue = new List<string>();
            for (int rowIndex = 0, rowMax = dgvSubjectAlternativeName.RowCount; rowIndex < rowMax; rowIndex++)
            {
                string strValue = string.Empty;
                object objValue = dgvSubjectAlternativeName[0, rowIndex].Value;
                if (objValue != null && !string.IsNullOrEmpty(objValue.ToString()))
                {
                    strValue = objValue.ToString();
                }
                if (!string.IsNullOrEmpty(strValue))
                {
                    listStrValue.Add(strValue);
                }
            }
            return listStrValue;
        }
        /// <summary>
        /// Each value that IsIPAddress_ish rejects is taken as a DNS name; with the IP list below,
        /// every non-empty value lands in exactly one of the two lists.
        /// </summary>
        private List<string> GetDNSNamesOfSubjectAlternativeNames()
        {
            List<string> listDNSName = new List<string>();
            foreach (string strValue in GetListValuesOfSubjectAlternativeNames())
            {
                if (!DialogManager.TLSSSLHelperFunctions.IsIPAddress_ish(strValue))
                {
                    listDNSName.Add(strValue);
                }
            }
            return listDNSName;
        }
        private List<string> GetIPAddressesOfSubjectAlternativeNames()
        {
            List<string> listIPAddress = new List<string>();
            foreach (string strValue in GetListValuesOfSubjectAlternativeNames())
            {
                if (DialogManager.TLSSSLHelperFunctions.IsIPAddress_ish(strValue))
                {
                    listIPAddress.Add(strValue);
                }
            }
            return listIPAddress;
        }
        /// <summary>
        /// IPAddressFromString
        /// </summary>
        /// <param name="strIPAddress">(eg "127.0.0.1")</param>
        /// <returns>IPAddress instance</returns>
        private IPAddress GetIPAddressFromString(string strIPAddress)
        {
            IPAddress ip = null;
            try
            {
                string[] splitValues = strIPAddress.Split('.');
                byte[] bytes = new byte[4];
                for (int posnArray = 0; posnArray < bytes.Length; posnArray++)
                {
                    bytes[posnArray] = byte.Parse(splitValues[posnArray]);
                }
                ip = new IPAddress(bytes);
            }
            catch
            {
                throw;
            }
            return ip;
        }

        /// <summary>
        /// Validates the root certificate page and, on success, leaves rootCACertificate and
        /// rootCAPrivateKey ready for later pages; it returns false after showing one error message
        /// for the first failed check.
        /// </summary>
        private bool ValidateInputValueForWP3CertificationAuthoritysRootCertificate()
        {
            // Only dates are compared, so a certificate whose Valid to is today still passes.
            DateTime todayDate = DateTime.Today.Date;
            if (radioCreateCertificationAuhoritysRootCertificate.Checked)
            {
                // The common name is always checked; state, locality, organisation and unit only
                // when ticked. Country is checked on its own below because it follows a
                // capital-letters rule.
                if (!ValidateNotPrintableOfTextBoxAndCheckBox(
                        new List<Tuple<CheckBoxX, TextBoxX>>
                        {
                            Tuple.Create<CheckBoxX, TextBoxX>(null, txtCommonNameForRootCert),
                            Tuple.Create(chkStateProvinceForRootCert, txtStateProvinceForRootCert),
                            Tuple.Create(chkLocalityForRootCert, txtLocalityForRootCert),
                            Tuple.Create(chkOrgNameForRootCert, txtOrgNameForRootCert),
                            Tuple.Create(chkOrgUnitForRootCert, txtOrgUnitForRootCert),
                        },
                        Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_PRINTABLESTRING_0", "Only alphanumeric characters, following special characters, and space character are allowed.\n' ( ) - . / : ?")))
                {
                    return false;
                }
                if (chkCountryForRootCert.Checked && !DialogManager.TLSSSLHelperFunctions.ValidateCertificateCountry(txtCountryForRootCert.Text))
                {
                    string errorMessage = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_CAPITAL_LETTERS_0", @"Only capital letters (A-Z) are allowed.");
                    DispErrorMessageBox(errorMessage);
                    txtCountryForRootCert.Focus();
                    return false;
                }
                // For example, Valid from on the 10th with Valid to on the 9th fails here and
                // focuses the Valid from picker; equal dates pass.
                if (dtiValidToForRootCert.Value.Date < dtiValidFromForRootCert.Value.Date)
                {
                    string errorMessage = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_VALID_FROM_0", @"""Valid from"" must be equal to or earlier than ""Valid to"".");
                    DispErrorMessageBox(errorMessage);
                    dtiValidFromForRootCert.Focus();
                    return false;
                }
                if (dtiValidToForRootCert.Value.Date < todayDate)
                {
                    string errorMessage = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_NEW_ROOT_CERT_VALID_TO_0", @"""Valid to"" must be equal to or later than today.");
                    DispErrorMessageBox(errorMessage);
                    dtiValidToForRootCert.Focus();
                    return false;
                }
            }
            else
            {
                // The reuse bytes are parsed into the shared fields before the expiry check, so
                // the fields stay set even when reuse is refused.
                rootCACertificate = new X509Certificate2(reuseRootCACertificateArray);
                rootCAPrivateKey = WLRNV4CommonDialog.SSLTLS.TLSCryptographyHelper.ImportFromPrivateKeyByteArray(reuseRootCAPrivateKeyArray);
                // A reused certificate is refused once its NotAfter falls before midnight today.
                if (GetDateOfPreparedRootCertificate(EnumDateType.To) < todayDate)
                {
                    string errorMessage = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_REUSED_ROOT_CERT_VALID_TO_0", @"Cannot reuse expired certificate.");
                    DispErrorMessageBox(errorMessage);
                    radioReuseCertificationAuthoritysRootCertificate.Focus();
                    return false;
                }
            }
            int certSize = 0;
            if (radioCreateCertificationAuhoritysRootCertificate.Checked)
            {
                // The new root certificate and key are built here from the page settings, after
                // all input checks pass, and measured by their DER export length.
                CreateRootCertificate(ref rootCACertificate, ref rootCAPrivateKey);
                certSize = rootCACertificate.Export(X509ContentType.Cert).Length;
            }
            else
            {
                // For a reused certificate the stored bytes are measured directly rather than
                // exported again.
                certSize = reuseRootCACertificateArray.Length;
            }
            // Certificates over 2048 bytes are rejected: 2048 passes, 2049 fails. In create mode
            // the new certificate and key remain in the fields even when this check fails.
            if (2048 < certSize)
            {
                string errorMessage = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_DER_FILE_SIZE_0", @"Size of the certificate to be created exceeds 2K bytes. Decrease number of characters for each setting item to reduce the size.");
                DispErrorMessageBox(errorMessage);
                return false;
            }
            return true;
        }
        #endregion
    }
}
