/*
 * Moves SMTP e-mail settings between an FAS_FC6A settings object and the controls inherited from
 * UctrlEmailSettings. SetData fills the controls in a fixed order: it first lets an FAS_FC6A_Book
 * reconcile its CPU and HMI e-mail values, then initializes the control with the tag provider,
 * then decodes bit flags, fixed-length byte strings and enums into checkboxes, text boxes and
 * localized combo items. GetData does the reverse. It matches combo text against the same resource
 * strings to pick enum values, and packs flags into SmtpServerSetting and SmtpAuthSetting. For a
 * book object it finally copies the text format settings into its CPU fields.
 */
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager.HMI
{
    /// <summary>Represents Setting UI's E-Mail tab.</summary>
    internal class EmailSettingsTab : UctrlEmailSettings
    {
        #region - Public Methods -

        /// <summary>Loads Setting.</summary>
        /// <param name="objFAS">FCO including 'SettingValue'.</param>
        /// <returns>True if successfully job has done, Otherwise false.</returns>
        public bool SetData(FAS_FC6A objFAS, ITagProvider tagManagerProvider)
        {
            // Book objects reconcile their CPU and HMI e-mail values before any field is read, so
            // the controls below show the reconciled values.
            if (objFAS is FAS_FC6A_Book)
            {
                (objFAS as FAS_FC6A_Book).CheckDiffCpuAndHMIforEmailSettings();
            }
            
            // Initialization runs before the controls are filled below, so the assignments that
            // follow are the last ones to set them.
            this.Initialize(tagManagerProvider);
            
            // In host-name mode this array stays all zeros, so the IP box is blanked. In IP mode
            // it receives the first four address bytes.
            byte[] objBytes = new byte[4];
            // Bit 0 of SmtpServerSetting selects host-name mode, where SmtpServerAddress holds a
            // string instead of four IP octets. Example: a setting of 3 loads as host name, and 2
            // loads as IP address.
            if ((objFAS.SmtpServerSetting & 1) == 1)
            {
                this.chkEmailHostName.Checked = true;
                this.txtSMTPServer.Text = objFAS.GetStringFromByteArray(objFAS.SmtpServerAddress);
                this.txtEmailIPAddress.SetAddressBytes(objBytes);
            }
            else
            {
                this.chkEmailIPAddress.Checked = true;
                // Only the first four bytes are treated as IP octets, so SmtpServerAddress must
                // hold at least four bytes.
                for (int nCount = 0; nCount < 4; nCount++)
                {
                    objBytes.SetValue(objFAS.SmtpServerAddress[nCount], nCount);
                }
                this.txtEmailIPAddress.SetAddressBytes(objBytes);
                this.txtSMTPServer.Text = string.Empty;
            }

            this.txtSenderEmail.Text = objFAS.GetStringFromByteArray(objFAS.SenderEmailAddress);
            this.txtSenderName.Text = objFAS.GetStringFromByteArray(objFAS.SenderName);
            this.chkSSL.Checked = objFAS.GetUseSSL();

            // Only bit 0 of SmtpAuthSetting decides this checkbox, whatever method bits are also
            // set.
            this.chkUseAuthentication.Checked = (objFAS.SmtpAuthSetting & 1) == 1;
            this.txtAccountName.Text = objFAS.GetStringFromByteArray(objFAS.SmtpAccountName);
            this.txtAccountPassword.Text = objFAS.GetStringFromByteArray(objFAS.SmtpAccountPassword);
            this.cmbAuthenticationMethod.Text = objFAS.GetSmtpAuthenticationMethodAsString();

            this.chkUseDRForEMailSettings.Checked = objFAS.IsUseDRToConfigureEmailSettingChecked == 1;
            this.txtUseDRForEMailSettings.Text = objFAS.UseDRToConfigureEmailSetting.ToString();
            
            EmailCharacterSet eChrSet = objFAS.EmailTextCharSet;
            string strChrSet;
            // Each stored value maps to one label. An unknown value displays as the ASCII label.
            switch (eChrSet)
            {
                case EmailCharacterSet.ASCII: strChrSet = XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_ASCII"); break;
                case EmailCharacterSet.ISO2022JP: strChrSet = XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_JAPANESE"); break;
                case EmailCharacterSet.GB2312: strChrSet = XMLResourceManager.Default.GetMLString("CHAR_SET_CHINESE"); break;
                case EmailCharacterSet.ISO88591: strChrSet = XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_EUROPEAN"); break;
                case EmailCharacterSet.UTF8: strChrSet = XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_UNICODE"); break;
                default: strChrSet = XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_ASCII"); break;
            }
            this.cmbCharacterSet.SelectedItem = strChrSet;
            
            EmailTextEncodingType eEncodeType = objFAS.EmailTextEncoding;
            // Any encoding other than None is shown as Base64, which is the only other label
            // offered here.
            if (eEncodeType != EmailTextEncodingType.None)
            {
                strChrSet = XMLResourceManager.Default.GetMLString("EMAIL_ENCODING_BASE64");
            }
            else
            {
                strChrSet = XMLResourceManager.Default.GetMLString("EMAIL_ENCODING_NONE");
            }
            cmbEncodingType.SelectedItem = strChrSet;

            switch (objFAS.DecimalSymbol)
            {
                case EnumEmailDecimalSymbol.Comma: strChrSet = XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_COMMA"); break;
                default: strChrSet = XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_PERIOD"); break;
            }

            cmbEmailDecimalSymbol.SelectedItem = strChrSet;

            // The separator combo is driven by the decimal symbol, not by objFAS.Seperator. A
            // comma decimal symbol pairs with a semicolon separator, and anything else pairs with
            // a comma.
            switch (objFAS.DecimalSymbol)
            {
                case EnumEmailDecimalSymbol.Comma: strChrSet = XMLResourceManager.Default.GetMLString("SEPARATING_CHARACTER_SEMICOLON"); break;
                default: strChrSet = XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_COMMA"); break;
            }
            cmbSeperator.SelectedItem = strChrSet;

            // NumericUpDown throws ArgumentOutOfRangeException if the stored port lies outside the
            // control's Minimum..Maximum range.
            this.nudSMTPServerPort.Value = (int)objFAS.SmtpServerPort;

            return true;
        }

        /// <summary>Stores Setting.</summary>
        /// <param name="objFAS">objFAS.</param>
        /// <returns>True if successfully get the data, otherwise false.</returns>
        public bool GetData(FAS_FC6A objFAS)
        {
            // Bit 0 of SmtpServerSetting is set for host name and cleared for IP address. Only
            // this bit is touched here, so the other bits keep their values.
            byte bChkBit = 1;
            if (this.chkEmailHostName.Checked)
            {
                objFAS.SmtpServerSetting |= bChkBit;
                // The text is packed into an array of the field's existing length, so the field
                // size never changes.
                objFAS.SmtpServerAddress = GlobalFunctions.GetByteArrayFromString(this.txtSMTPServer.Text, objFAS.SmtpServerAddress.Length);
            }
            else
            {
                objFAS.SmtpServerSetting &= (byte)~bChkBit;
                // Only the first four bytes are overwritten; any bytes after them keep their
                // previous content.
                byte[] bServerAddress = this.txtEmailIPAddress.GetAddressBytes();
                for (int nCnt = 0; nCnt < 4; nCnt++)
                {
                    objFAS.SmtpServerAddress[nCnt] = bServerAddress[nCnt];
                }
            }
            
            objFAS.SmtpServerPort = (ushort)this.nudSMTPServerPort.Value;
            objFAS.SenderEmailAddress = GlobalFunctions.GetByteArrayFromString(this.txtSenderEmail.Text, objFAS.SenderEmailAddress.Length);
            objFAS.SenderName = GlobalFunctions.GetByteArrayFromString(this.txtSenderName.Text, objFAS.SenderName.Length);
            
            // Bit 1 holds the SSL choice. Example: a host name with SSL gives 1|2 = 3.
            bChkBit = 2;
            if (this.chkSSL.Checked)
            {
                objFAS.SmtpServerSetting |= bChkBit;
            }
            else
            {
                objFAS.SmtpServerSetting &= (byte)~bChkBit;
            }
            if (this.chkUseAuthentication.Checked)
            {
                // Assigning 1 clears any earlier method bits before one method value is ORed in.
                // CRAM-MD5 gives 3, DIGEST-MD5 gives 5, LOGIN gives 7 (6 overlaps both earlier
                // bits) and PLAIN gives 9. Text that matches no label leaves the value at 1.
                objFAS.SmtpAuthSetting = 1;
                if (this.cmbAuthenticationMethod.Text == XMLResourceManager.Default.GetMLString("EMAIL_SMTP_AUTH_CRAM_MD5_0"))
                {
                    objFAS.SmtpAuthSetting |= 2;
                }
                else if (this.cmbAuthenticationMethod.Text == XMLResourceManager.Default.GetMLString("EMAIL_SMTP_AUTH_DIGEST_MD5_0"))
                {
                    objFAS.SmtpAuthSetting |= 4;
                }
                else if (this.cmbAuthenticationMethod.Text == XMLResourceManager.Default.GetMLString("EMAIL_SMTP_AUTH_LOGIN_0"))
                {
                    objFAS.SmtpAuthSetting |= 6;
                }
                else if (this.cmbAuthenticationMethod.Text == XMLResourceManager.Default.GetMLString("EMAIL_SMTP_AUTH_PLAIN_0"))
                {
                    objFAS.SmtpAuthSetting |= 8;
                }
                objFAS.SmtpAccountName = GlobalFunctions.GetByteArrayFromString(this.txtAccountName.Text, objFAS.SmtpAccountName.Length);
                objFAS.SmtpAccountPassword = GlobalFunctions.GetByteArrayFromString(this.txtAccountPassword.Text, objFAS.SmtpAccountPassword.Length);
            }
            else
            {
                // With authentication off, the account name and password are overwritten with
                // empty strings at their fixed lengths, so earlier credentials are not kept.
                objFAS.SmtpAuthSetting = 0;
                objFAS.SmtpAccountName = GlobalFunctions.GetByteArrayFromString(string.Empty, objFAS.SmtpAccountName.Length);
                objFAS.SmtpAccountPassword = GlobalFunctions.GetByteArrayFromString(string.Empty, objFAS.SmtpAccountPassword.Length);
            }

            if(this.chkUseDRForEMailSettings.Checked)
            {
                objFAS.IsUseDRToConfigureEmailSettingChecked = 1;
                // The typed text is normalized by ConvertStringIntoAllocationNumberFormat before
                // it is stored. The unchecked branch stores an empty string instead.
                objFAS.UseDRToConfigureEmailSetting = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(this.txtUseDRForEMailSettings.Text);
            }
            else
            {
                objFAS.IsUseDRToConfigureEmailSettingChecked = 0;
                objFAS.UseDRToConfigureEmailSetting = string.Empty;
            }
            // UTF8 is the fallback: both the Unicode label and any unmatched label end here.
            // SelectedItem must not be null, or ToString throws.
            EmailCharacterSet eChrSet = EmailCharacterSet.UTF8;
            if (this.cmbCharacterSet.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_ASCII"))
            {
                eChrSet = EmailCharacterSet.ASCII;
            }
            else if (this.cmbCharacterSet.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_JAPANESE"))
            {
                eChrSet = EmailCharacterSet.ISO2022JP;
            }
            else if(this.cmbCharacterSet.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("CHAR_SET_CHINESE"))
            {
                eChrSet = EmailCharacterSet.GB2312;
            }
            else if(this.cmbCharacterSet.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_EUROPEAN"))
            {
                eChrSet = EmailCharacterSet.ISO88591;
            }
            objFAS.EmailTextCharSet = eChrSet;

            EmailTextEncodingType eEncodeType = EmailTextEncodingType.None;
            // Only the Base64 label changes the value; any other selection stores None.
            if (this.cmbEncodingType.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("EMAIL_ENCODING_BASE64"))
            {
                eEncodeType = EmailTextEncodingType.Base64;
            }
            objFAS.EmailTextEncoding = eEncodeType;

            EnumEmailDecimalSymbol eEmailDecimalSymbol = EnumEmailDecimalSymbol.Period;
            if (this.cmbEmailDecimalSymbol.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_COMMA"))
            {
                eEmailDecimalSymbol = EnumEmailDecimalSymbol.Comma;
            }
            objFAS.DecimalSymbol = eEmailDecimalSymbol;

            // As in SetData, the separator is derived from the decimal-symbol combo: a comma
            // decimal symbol gives a semicolon separator, and a period gives a comma.
            EnumEmailSeperator eEmailSeperator = EnumEmailSeperator.Comma;
            if (this.cmbEmailDecimalSymbol.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_COMMA"))
            {
                eEmailSeperator = EnumEmailSeperator.Semicolon;
            }
            objFAS.Seperator = eEmailSeperator;


            // This must come after the assignments above, because the CPU copies read the values
            // just written to objFAS.
            if (objFAS is FAS_FC6A_Book)
            {
                FAS_FC6A_Book fcoBookFAS = (objFAS as FAS_FC6A_Book);

                fcoBookFAS.EmailTextCharSetCPU = objFAS.EmailTextCharSet;
                fcoBookFAS.EmailTextEncodingCPU = objFAS.EmailTextEncoding;
                fcoBookFAS.DecimalSymbolCPU = objFAS.DecimalSymbol;
                fcoBookFAS.SeperatorCPU = objFAS.Seperator;
            }

            return true;
        }
        #endregion
    }
}
