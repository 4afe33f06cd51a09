using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Common.DataViewAutoFilter;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WLRNV4CommonDialog.SSLTLS;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.WCFForBatchSettingWizard;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.BatchSettingWizard
{
    /// <summary>
    /// Launch WLR Native V2 - Batch Setting Wizard from FA Settings - Web Server - SSL/TLS - Enable Batch Setting Wizard.
    /// </summary>
    public partial class BatchSettingWizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Changes button state of CheckBox by clicking whether or not has the DNS name or IP address of the subject alternative name of the PLC certificate
        /// </summary>
        private void chkAnyForPLCCert_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                CheckBoxX anyCheckBox = sender as CheckBoxX;
                // Each check box is a key in dicPLCCertPageCtrlList, mapped to the input it turns
                // on or off. The catch swallows the exception First throws when the sender is not
                // a key, and the NullReferenceException when the sender is not a CheckBoxX.
                dicPLCCertPageCtrlList.First(item => item.Key == anyCheckBox).Value.Enabled = anyCheckBox.Checked;
            }
            catch
            { }
        }

        /// <summary>
        /// Enable editing of the cells in the first row
        /// </summary>
        private void dgvSubjectAlternativeName_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Leaving the watermark colour in place would make typed text look like the watermark
            // while the cell is selected.
            if (e.RowIndex == 0 && this.dgvSubjectAlternativeName[0, 0].Style.SelectionForeColor == CellWatermarkColor)
            {
                this.dgvSubjectAlternativeName[0, 0].Style.SelectionForeColor = CellTextColor;
            }
        }

        /// <summary>
        /// Edit the value of the DataGridView in the subject alternative name
        /// </summary>
        private void dgvSubjectAlternativeName_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var newValue = this.dgvSubjectAlternativeName[0, e.RowIndex].Value;
            var rowCount = this.dgvSubjectAlternativeName.Rows.Count;

            if (newValue == null || newValue.ToString() == string.Empty)
            {
                // The row is removed only if it is not the only row and not the last one. The last
                // row is the empty row for adding.
                if (1 < rowCount && e.RowIndex != rowCount - 1)
                {
                    this.dgvSubjectAlternativeName.Rows.RemoveAt(e.RowIndex);
                }
            }
            // Called after any removal, so that below the maximum the grid again ends with exactly
            // one empty row.
            dgvSubjectAlternativeName_AddEmptyRow();

            EnabledNextButtonForPLCsCertificatePage();
        }

        /// <summary>
        /// Show the watermark because maximum number of rows for the subject alternative name has not accored
        /// </summary>
        private void dgvSubjectAlternativeName_SetWatermark()
        {
            // {0} is replaced by maxRowsForSubjectAlternativeNames, so the hint shows the actual
            // row limit.
            var waterMark = string.Format(XMLResourceManager.Default.GetMLString("ENTER_DOMAIN_NAME_OR_IP_ADDRESS_1", "Enter domain name or IP address (Up to {0})..."), maxRowsForSubjectAlternativeNames);
            ((DataGridViewWatermarkCell)this.dgvSubjectAlternativeName[0, 0]).WatermarkText = waterMark;
            // The watermark colour also acts as a flag. CellBeginEdit checks for it to tell the
            // watermark from a real value.
            this.dgvSubjectAlternativeName[0, 0].Style.SelectionForeColor = CellWatermarkColor;
        }

        /// <summary>
        /// Add an empty row in the subject alternative name
        /// </summary>
        private void dgvSubjectAlternativeName_AddEmptyRow()
        {
            if (this.dgvSubjectAlternativeName.RowCount < maxRowsForSubjectAlternativeNames)
            {
                // A value in the last row means the row for adding was filled, so a new empty row
                // is appended. At the maximum row count none is added and the grid stays full.
                var lastTargetValue = this.dgvSubjectAlternativeName[0, this.dgvSubjectAlternativeName.Rows.Count - 1].Value;

                if (lastTargetValue == null || lastTargetValue.ToString() == string.Empty)
                {
                    // The empty row for adding exists
                    if (this.dgvSubjectAlternativeName.Rows.Count == 1)
                    {
                        // Only a grid holding one empty row shows the watermark text.
                        dgvSubjectAlternativeName_SetWatermark();
                    }
                }
                else
                {
                    if (this.dgvSubjectAlternativeName.Rows.Count < maxRowsForSubjectAlternativeNames)
                    {
                        this.dgvSubjectAlternativeName.Rows.Add();

                        if (this.dgvSubjectAlternativeName.Rows.Count == 1)
                        {
                            dgvSubjectAlternativeName_SetWatermark();
                        }
                    }
                }
            }
        }


        private void dgvSubjectAlternativeName_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex != this.dgvSubjectAlternativeName.NewRowIndex)
            {
                if (this.dgvSubjectAlternativeName.IsCurrentCellDirty)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Deletes the rows selected in the subject alternative name.
        /// </summary>
        private void dgvSubjectAlternativeName_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            var rowIndexBeforeAdd = this.dgvSubjectAlternativeName.RowCount - 1;

            // Keeps at least one row, so the grid always has a row for adding.
            if (this.dgvSubjectAlternativeName.RowCount <= 1)
            {
                // It prevents deleting empty rows 
                e.Cancel = true;
                return;
            }

            if (this.dgvSubjectAlternativeName.RowCount < maxRowsForSubjectAlternativeNames)
            {
                // The empty row for adding exists
                if (this.dgvSubjectAlternativeName.Rows[rowIndexBeforeAdd].Selected)
                {
                    // When no rows are selected and the operation to delete the rows selected is started
                    e.Cancel = true;
                }
            }
            else
            {
                // The empty row for adding does not exist
                if (this.dgvSubjectAlternativeName.Rows[rowIndexBeforeAdd].Selected)
                {
                    // Prevention of rows from inadvertently deleted, when the completion cancel by pressing ESC after starting deletion of last row
                    this.dgvSubjectAlternativeName[0, rowIndexBeforeAdd].Value = string.Empty;
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Change the view according to the number of rows deleted in the subject alternative name
        /// </summary>
        private void dgvSubjectAlternativeName_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // A deleted row may have been the one that kept the grid below its maximum or held the
            // only value. The empty row and the [Next] state are both recomputed.
            dgvSubjectAlternativeName_AddEmptyRow();

            EnabledNextButtonForPLCsCertificatePage();
        }

        /// <summary>
        /// Change button state on the [PLC's Certificate] page by entering arbitrarily of the common name of the PLC certificate
        /// </summary>
        private void txtCommonNameForPLCCert_TextChanged(object sender, EventArgs e)
        {
            EnabledNextButtonForPLCsCertificatePage();
        }

        /// <summary>
        /// Enable [Next] button when a test entry is required
        /// </summary>
        private void EnabledNextButtonForPLCsCertificatePage()
        {
            var nextEnable = eWizardButtonState.True;

            if (this.txtCommonNameForPLCCert.Text == string.Empty)
            {
                // If the common name is empty
                nextEnable = eWizardButtonState.False;
            }
            else
            {
                // Empty rows are removed on end edit unless they are last. So with two or more
                // rows at least one holds a value, and only the single-row case needs checking for
                // an empty value.
                if (this.dgvSubjectAlternativeName.Rows.Count == 1)
                {
                    // Only empty rows for adding are in the Subject Alternative Name. 
                    if (this.dgvSubjectAlternativeName[0, 0].Value == null || string.IsNullOrEmpty(this.dgvSubjectAlternativeName[0, 0].Value.ToString()))
                    {
                        nextEnable = eWizardButtonState.False;
                    }
                }
            }
            // Page index 4 is taken to be the [PLC's Certificate] page. Inserting or reordering
            // wizard pages silently moves this to another page.
            this.wizardControl.WizardPages[4].NextButtonEnabled = nextEnable;
        }

        /// <summary>
        /// Making of text box's string on the [Confirm setting items] page
        /// </summary>
        private void WizardPageChangedForWP6ConfirmSettingItems()
        {
            // Content of the confirmation screen changes depending on the operation of the [Root Private Key] page
            string strComfirmation = string.Empty;
            // Root Certificate
            strComfirmation = strComfirmation + "[" + XMLResourceManager.Default.GetMLString("CA_ROOT_CERT_0", "Certification Authority's root certificate") + "]" + "\r\n";

            // The root section comes from the dialog fields when a new root is created. It comes
            // from the loaded root certificate when one is reused.
            if (radioCreateCertificationAuhoritysRootCertificate.Checked)
            {
                strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("ISSUER_SUBJECT_0", "Issuer / Subject:") + " ";
                strComfirmation = strComfirmation + GetSubjectNameOfNewRootCA() + "\r\n";
                strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("MQTT_VALID_FROM_0", "Valid from:") + " ";
                strComfirmation = strComfirmation + this.dtiValidFromForRootCert.Value.Date.GetDateAccordingToMultilingualSetting() + "\r\n";
                strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("MQTT_VALID_TO_0", "Valid to:") + " ";
                strComfirmation = strComfirmation + this.dtiValidToForRootCert.Value.Date.GetDateAccordingToMultilingualSetting() + "\r\n";
            }
            else
            {
                strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("ISSUER_SUBJECT_0", "Issuer / Subject:") + " ";
                strComfirmation = strComfirmation + GetSubjectNameOfReuseRootCA() + "\r\n";
                strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("MQTT_VALID_FROM_0", "Valid from:") + " ";
                // Both dates come from the prepared root certificate, not from the date inputs,
                // which apply only to a new root.
                var dateFromOfPrepared = GetDateOfPreparedRootCertificate(EnumDateType.From);
                strComfirmation += dateFromOfPrepared.Date.GetDateAccordingToMultilingualSetting();
                strComfirmation += "\r\n";
                strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("MQTT_VALID_TO_0", "Valid to:") + " ";
                var dateToOfPrepared = GetDateOfPreparedRootCertificate(EnumDateType.To);
                strComfirmation += dateToOfPrepared.Date.GetDateAccordingToMultilingualSetting();
                strComfirmation += "\r\n";
            }

            strComfirmation += "\r\n";
            // PLC's Private Key
            strComfirmation = strComfirmation + "[" + XMLResourceManager.Default.GetMLString("PLC_PRIVATEKEY_0", "PLC's private key") + "]" + "\r\n";
            strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("KEY_LENGTH_0", "Key length:") + " ";
            var keyLength = GetPrivateKeySize();
            strComfirmation = strComfirmation + string.Format( XMLResourceManager.Default.GetMLString("KEY_LENGTH_WITH_UNIT_0", "{0} bits"), keyLength) + "\r\n";

            strComfirmation += "\r\n";
            // PLC's Certificate
            strComfirmation = strComfirmation + "[" + XMLResourceManager.Default.GetMLString("PLC_CERT_0", "PLC's certificate") + "]" + "\r\n";
            strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("MQTT_ISSUER_0", "Issuer:") + " ";
            // The PLC certificate's issuer is the root's subject, taken by the same rule as the
            // root section above.
            if (radioCreateCertificationAuhoritysRootCertificate.Checked)
            {
                strComfirmation = strComfirmation + GetSubjectNameOfNewRootCA() + "\r\n";
            }
            else
            {
                strComfirmation = strComfirmation + GetSubjectNameOfReuseRootCA() + "\r\n";
            }
            strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("MQTT_SUBJECT_0", "Subject:") + " ";
            strComfirmation = strComfirmation + GetSubjectNameOfPLC() + "\r\n";
            strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("SUBJECT_ALTERNATIVE_NAME_0", "Subject alternative name:") + " ";


            // A category of alternative names is listed only when it has entries. With DNS names
            // "a", "b" and no IP addresses, only the "DNS name=" entry appears.
            var lNames = new List<string>();
            var dnsNames = MakeOneStringFromStringList(GetDNSNamesOfSubjectAlternativeNames());
            if (!string.IsNullOrEmpty(dnsNames))
            {
                lNames.Add("DNS name=" + dnsNames);
            }
            var ipAddresses = MakeOneStringFromStringList(GetIPAddressesOfSubjectAlternativeNames());
            if (!string.IsNullOrEmpty(ipAddresses))
            {
                lNames.Add("IP Address=" + ipAddresses);
            }
            strComfirmation = strComfirmation + MakeOneStringFromStringList(lNames) + "\r\n";
            strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("MQTT_VALID_FROM_0", "Valid From:") + " ";
            strComfirmation = strComfirmation + this.dtiValidFromForPLCCert.Value.Date.GetDateAccordingToMultilingualSetting() + "\r\n";
            strComfirmation = strComfirmation + XMLResourceManager.Default.GetMLString("MQTT_VALID_TO_0", "Valid To:") + " ";
            strComfirmation = strComfirmation + this.dtiValidToForPLCCert.Value.Date.GetDateAccordingToMultilingualSetting() + "\r\n";

            this.txtConfirmation.Text = strComfirmation;
        }

        /// <summary>
        /// Import root CA certificate at WP7. Import certificate and private key for PLC.
        /// </summary>
        private void WizardPageChangedForWP7Finished()
        {
            // Explanation of the result of the imported root certificate
            string rootCertName = string.Empty;

            if (radioCreateCertificationAuhoritysRootCertificate.Checked)
            {
                rootCertName = this.txtCommonNameForRootCert.Text;
            }
            else
            {
                // Stays empty when no root certificate is loaded, so the messages show "" as the
                // authority name.
                rootCertName = string.Empty;
                if (this.rootCACertificate != null)
                {
                    // For a root certificate the issuer is the subject itself. Issuer returns the
                    // whole distinguished name, not just the common name typed in create mode.
                    rootCertName = this.rootCACertificate.Issuer;
                }
            }

            // The return value is an EnumImportStateOfRootCert, not a flag. Its three states
            // choose the result message below.
            var bRootCertNotYetImported = ImportRootCertificate(rootCACertificate, radioReuseCertificationAuthoritysRootCertificate.Checked);
            // Runs whatever the import result, even when the user cancelled the root import.
            // X509ContentType.Cert exports only the public certificate, so the private key is sent
            // as a separate byte array.
            BatchSettingWizardWCFClient.Instance.SendPLCCertificateAndPrivateKey(plcCertificate.Export(X509ContentType.Cert), this.plcPrivateKey.ExportToPrivateKeyByteArray());

            string strResult = string.Empty;

            // "Already imported" is reported only when reusing a root. When the root was newly
            // created, alreadyImport falls through to the "Imported" message.
            if (this.radioReuseCertificationAuthoritysRootCertificate.Checked && bRootCertNotYetImported == EnumImportStateOfRootCert.alreadyImport)
            {
                var resultOfImported = XMLResourceManager.Default.GetMLString("RESULT_ROOT_CERT_2", "Root certificate for the Certification Authority \"{0}\" is already imported into &lt;LinkArea&gt;Certificate Stores (Logical system store: \"Trusted Root Certification Authorities\")&lt;/LinkArea&gt;. Skipped.");
                strResult += string.Format(resultOfImported, rootCertName);
            }
            else if (bRootCertNotYetImported == EnumImportStateOfRootCert.canceledbyUser)
            {
                var resultOfCanceled = XMLResourceManager.Default.GetMLString("RESULT_ROOT_CERT_3", "Importing the root certificate for the Certification Authority \"{0}\" is canceled by user.");
                strResult += string.Format(resultOfCanceled, rootCertName);
            }
            else 
            {
                var resultOfImported = XMLResourceManager.Default.GetMLString("RESULT_ROOT_CERT_1", "Imported the root certificate for the Certification Authority \"{0}\" into the &lt;LinkArea&gt;Certificate Stores (Logical system store: \"Trusted Root Certification Authorities\")&lt;/LinkArea&gt;.");
                strResult += string.Format(resultOfImported, rootCertName);
            }

            strResult += "\r\n";

            // Explanation of the result of the PLC certificate
            var resultOfPLCCert = XMLResourceManager.Default.GetMLString("RESULT_PLC_CERT_PRIVATEKEY_1", "Imported the certificate and private key for the PLC \"{0}\" into the Function Area Settings.");

            strResult += string.Format(resultOfPLCCert, this.txtCommonNameForPLCCert.Text);

            this.lblResult.Text = strResult;
            // Called after Text is assigned, so it works on the final result text.
            SetHyperLinkForLinkLabel(this.lblResult);

            var strExplanationRootPrivateKey = XMLResourceManager.Default.GetMLString("WEB_SERVER_EXPORT_CERTIFICATION_AUTHORITY'S_PRIVATE_KEY__DESCRIPTION_0", "If you want to create a certificate that is issued by the Certification Authority \"{0}\" in a tool other than this wizard, you will need the Certification Authority's private key in addition to the Certification Authority's root certificate. You can export the Certification Authority's private key by clicking the following button.");
            this.lblExplanationRootPrivateKey.Text = string.Format(strExplanationRootPrivateKey, rootCertName);
            // A height of 0 in MaximumSize means no height limit. The labels are capped only to
            // the panel width less its margins and grow downwards.
            Size maxSize = new Size(flowLayoutPanel1.Width - (flowLayoutPanel1.Margin.Left + flowLayoutPanel1.Margin.Right), 0);
            this.lblResult.MaximumSize = maxSize;
            this.lblExplanationRootCertificate.MaximumSize = maxSize;
            this.lblExplanationRootPrivateKey.MaximumSize = maxSize;
        }

        /// <summary>
        /// Launch the certmgr by clicking LinkLabel on OverView Page
        /// </summary>
        private void lblResult_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The certificate manager opens only when the result text carries a link.
            if (this.lblResult.Links.Count > 0)
            {
                OpenProcessOfCertmgr();
            }
        }

        /// <summary>
        /// Show the save file dialog and save the root certificate file
        /// </summary>
        private void btnExportCAsRootCertificate_Click(object sender, EventArgs e)
        {
            // X509ContentType.Cert writes the public root certificate only, without its private
            // key.
            TLSSSLHelperFunctions.FileExportCertificate(rootCACertificate.Export(X509ContentType.Cert), Constant.SSLTLS.FileNameOfCertificateRootCA);
        }

        /// <summary>
        /// Show the save file dialog and save the root private key file
        /// </summary>
        private void btnExportCAsPrivateKey_Click(object sender, EventArgs e)
        {
            // The root private key is exported on its own, apart from the certificate export
            // above.
            TLSSSLHelperFunctions.FileExportPrivateKey(this.rootCAPrivateKey.ExportToPrivateKeyByteArray(), Constant.SSLTLS.FileNameOfPrivatekyRootCA);
        }
    }
}
