/*
 * Moves SMTP email settings between a FAS_FC6A_Book object and the controls of this tab, in both
 * directions. SetData first has the object split its CPU and HMI email data, then fills the
 * controls from the CPU-suffixed members. GetData reads the controls back into those members,
 * packing check boxes into bit flags and text into fixed-length byte arrays. It then copies the
 * CPU character set, encoding, decimal symbol and separator into the unsuffixed members before
 * handing them on to the HMI side. Combo boxes are matched by localized strings from
 * XMLResourceManager, so both methods must use the same resource keys for a round trip to hold.
 */
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager.FC6ABook
{
    /// <summary>
    /// Tab control whose fields come from the UctrlEmailSettings base; it only adds the loading and
    /// saving logic.
    /// </summary>
    public class EmailSettingsTab : UctrlEmailSettings
    {
        /// <summary>
        /// Always returns true. The tag provider is used only to show a tag name in place of a raw
        /// device address for the DR setting.
        /// </summary>
        public bool SetData(FAS_FC6A_Book objFAS, ITagProvider tagManager)
        {
           
            objFAS.CheckDiffCpuAndHMIforEmailSettings();//Since in FAS CPU and HMI are same dataclass will have all the data members.
                                                 //HMI and CPU email data are further divided in the interim data member in this function.
            byte[] bArray = new byte[4];
            // Passed to GetSymbolTable as it stands, so the lookup below goes through whatever
            // table that call returns for it.
            int projectID = -1;
            ISymbolTable _objSymbolTable = tagManager.GetSymbolTable(projectID);
            string strDRForEmailServerSaveDevice;
            // Bit 0x01 of SmtpServerSettingCPU selects host-name mode; when it is clear, the first
            // four bytes of SmtpServerAddressCPU hold an IPv4 address.
            if ((objFAS.SmtpServerSettingCPU & 0x01) == 0x01)
            {

                chkEmailHostName.Checked = true;
                txtSMTPServer.Text = objFAS.GetStringFromByteArray(objFAS.SmtpServerAddressCPU);
                // bArray is still all zeros here, so the IP control is reset rather than left
                // showing a previous address.
                txtEmailIPAddress.SetAddressBytes(bArray);
            }
            else
            {
                chkEmailIPAddress.Checked = true;
                for (int n = 0; n < 4; ++n)
                {
                    // Only four bytes are copied, so the address array must hold at least four, or
                    // this throws IndexOutOfRangeException.
                    bArray.SetValue(objFAS.SmtpServerAddressCPU[n], n);
                }
                txtEmailIPAddress.SetAddressBytes(bArray);
                txtSMTPServer.Text = string.Empty;
            }


            txtSenderEmail.Text = objFAS.GetStringFromByteArray(objFAS.SenderEmailAddressCPU);
            txtSenderName.Text = objFAS.GetStringFromByteArray(objFAS.SenderNameCPU);

            chkSSL.Checked = objFAS.GetUseSSLCPU();

            chkUseAuthentication.Checked = ((objFAS.SmtpAuthSettingCPU & 0x01) == 0x01);
            txtAccountName.Text = objFAS.GetStringFromByteArray(objFAS.SmtpAccountNameCPU);
            txtAccountPassword.Text = objFAS.GetStringFromByteArray(objFAS.SmtpAccountPasswordCPU);
            cmbAuthenticationMethod.Text = objFAS.GetSmtpAuthenticationMethodCPUAsString();

            chkUseDRForEMailSettings.Checked = (objFAS.IsUseDRToConfigureEmailSettingCheckedCPU == 1) ? true : false;
            txtUseDRForEMailSettings.Text = objFAS.UseDRToConfigureEmailSettingCPU.ToString();
            // If the stored device text has a tag name in the symbol table, that name is shown
            // instead; an empty or null result keeps the raw text.
            strDRForEmailServerSaveDevice = _objSymbolTable.GetTagName(txtUseDRForEMailSettings.Text);
            txtUseDRForEMailSettings.Text = (!string.IsNullOrEmpty(strDRForEmailServerSaveDevice)) ? strDRForEmailServerSaveDevice : txtUseDRForEMailSettings.Text;

            EmailCharacterSet eCharacterSet = objFAS.EmailTextCharSetCPU;
            string strCharacterSetName;
            switch (eCharacterSet)
            {
                case EmailCharacterSet.ISO2022JP:
                    strCharacterSetName = XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_JAPANESE");
                    break;
                case EmailCharacterSet.GB2312:
                    strCharacterSetName = XMLResourceManager.Default.GetMLString("CHAR_SET_CHINESE");
                    break;
                case EmailCharacterSet.ISO88591:
                    strCharacterSetName = XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_EUROPEAN");
                    break;
                case EmailCharacterSet.UTF8:
                    strCharacterSetName = XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_UNICODE");
                    break;
                default:
                    // ASCII and any unlisted value both show the ASCII entry.
                    strCharacterSetName = XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_ASCII");
                    break;
            }
            cmbCharacterSet.SelectedItem = strCharacterSetName;

            EmailTextEncodingType eCharacterCodeType = objFAS.EmailTextEncodingCPU;
            string strEncodingType;
            switch (eCharacterCodeType)
            {
                case EmailTextEncodingType.Base64: strEncodingType = XMLResourceManager.Default.GetMLString("EMAIL_ENCODING_BASE64"); break;
                case EmailTextEncodingType.None: strEncodingType = XMLResourceManager.Default.GetMLString("EMAIL_ENCODING_NONE"); break;
                // Any value other than None displays as Base64, so an unknown encoding is saved
                // back as Base64 by GetData.
                default: strEncodingType = XMLResourceManager.Default.GetMLString("EMAIL_ENCODING_BASE64"); break;
            }
            cmbEncodingType.SelectedItem = strEncodingType;

            EnumEmailDecimalSymbol emailDecimalSymbol = objFAS.DecimalSymbolCPU;
            string strEmailDecimalSymbol;
            switch (emailDecimalSymbol)
            {
                case EnumEmailDecimalSymbol.Comma: strEmailDecimalSymbol = XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_COMMA"); break;
                default: strEmailDecimalSymbol = XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_PERIOD"); break;
            }
            cmbEmailDecimalSymbol.SelectedItem = strEmailDecimalSymbol;

            // The separator shown follows the decimal symbol: Comma shows the semicolon entry,
            // anything else shows the comma entry.
            EnumEmailDecimalSymbol emailseperator = objFAS.DecimalSymbolCPU;
            string strSeperator;
            switch (emailseperator)
            {
                case EnumEmailDecimalSymbol.Comma: strSeperator = XMLResourceManager.Default.GetMLString("SEPARATING_CHARACTER_SEMICOLON"); break;
                default: strSeperator = XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_COMMA"); break;
            }

            cmbSeperator.SelectedItem = strSeperator;

            nudSMTPServerPort.Value = objFAS.SmtpServerPortCPU;

            return true;
        }

        /// <summary>
        /// Always returns true. Byte arrays are rebuilt at their current lengths, so their sizes
        /// set the maximum stored text length.
        /// </summary>
        public bool GetData(FAS_FC6A_Book objFAS)
        {
            byte Temp1 = 0x01;
            if (chkEmailHostName.Checked)
            {
                // Only bit 0x01 is changed; the other bits, including the SSL bit 0x02 handled
                // below, keep their values.
                objFAS.SmtpServerSettingCPU |= Temp1;
                // The existing array length is passed so the new array keeps the size the object
                // expects.
                objFAS.SmtpServerAddressCPU = GlobalFunctions.GetByteArrayFromString(txtSMTPServer.Text, objFAS.SmtpServerAddressCPU.Length);
            }
            else
            {
                objFAS.SmtpServerSettingCPU &= (byte)~Temp1;
                byte[] addr = txtEmailIPAddress.GetAddressBytes();
                for (int n = 0; n < 4; ++n)
                {
                    // Only the first four bytes are overwritten; bytes after the fourth keep
                    // whatever they held before.
                    objFAS.SmtpServerAddressCPU[n] = addr[n];
                }
            }

            // The cast is only valid while the numeric control's range stays within 0 to 65535.
            objFAS.SmtpServerPortCPU = (ushort)nudSMTPServerPort.Value;
            objFAS.SenderEmailAddressCPU = GlobalFunctions.GetByteArrayFromString(txtSenderEmail.Text, objFAS.SenderEmailAddressCPU.Length);
            objFAS.SenderNameCPU = GlobalFunctions.GetByteArrayFromString(txtSenderName.Text, objFAS.SenderNameCPU.Length);

            byte Temp2 = 0x02;
            if (chkSSL.Checked)
            {
                objFAS.SmtpServerSettingCPU |= Temp2;
            }
            else
            {
                objFAS.SmtpServerSettingCPU &= (byte)~Temp2;
            }

            if (chkUseAuthentication.Checked)//Enable/disable user authentication
            {
                // Assigning rather than OR-ing clears any earlier method bits before the selected
                // one is added.
                objFAS.SmtpAuthSettingCPU = 0x01;//enable authentication

                if (cmbAuthenticationMethod.Text == XMLResourceManager.Default.GetMLString("EMAIL_SMTP_AUTH_CRAM_MD5_0"))
                {
                    objFAS.SmtpAuthSettingCPU |= 0x02;
                }
                else if (cmbAuthenticationMethod.Text == XMLResourceManager.Default.GetMLString("EMAIL_SMTP_AUTH_DIGEST_MD5_0"))
                {
                    objFAS.SmtpAuthSettingCPU |= 0x04;
                }
                else if (cmbAuthenticationMethod.Text == XMLResourceManager.Default.GetMLString("EMAIL_SMTP_AUTH_LOGIN_0"))
                {
                    // Example: LOGIN gives 0x01 | 0x06 = 0x07, which sets both the CRAM-MD5 and
                    // DIGEST-MD5 bits as well. Text matching none of the four names leaves the
                    // value at 0x01.
                    objFAS.SmtpAuthSettingCPU |= 0x06;
                }
                else if (cmbAuthenticationMethod.Text == XMLResourceManager.Default.GetMLString("EMAIL_SMTP_AUTH_PLAIN_0"))
                {
                    objFAS.SmtpAuthSettingCPU |= 0x08;
                }
                objFAS.SmtpAccountNameCPU = GlobalFunctions.GetByteArrayFromString(txtAccountName.Text, objFAS.SmtpAccountNameCPU.Length);
                objFAS.SmtpAccountPasswordCPU = GlobalFunctions.GetByteArrayFromString(txtAccountPassword.Text, objFAS.SmtpAccountPasswordCPU.Length);
            }
            else
            {
                objFAS.SmtpAuthSettingCPU = 0x00;//disable authentication
                // With authentication off, the name and password arrays are rebuilt from an empty
                // string, at their existing lengths.
                objFAS.SmtpAccountNameCPU = GlobalFunctions.GetByteArrayFromString(string.Empty, objFAS.SmtpAccountNameCPU.Length);
                objFAS.SmtpAccountPasswordCPU = GlobalFunctions.GetByteArrayFromString(string.Empty, objFAS.SmtpAccountPasswordCPU.Length);
            }

            if (chkUseDRForEMailSettings.Checked)
            {
                objFAS.IsUseDRToConfigureEmailSettingCheckedCPU = 0x01;
                // The text may be a tag name shown by SetData; the shared helper turns it into the
                // stored allocation format.
                objFAS.UseDRToConfigureEmailSettingCPU = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtUseDRForEMailSettings.Text);
            }
            else
            {
                objFAS.IsUseDRToConfigureEmailSettingCheckedCPU = 0x00;
                // Unchecking clears the stored device string as well as the flag.
                objFAS.UseDRToConfigureEmailSettingCPU = string.Empty;
            }

            // UTF-8 is the fallback whenever the selected text matches none of the four names
            // below. SelectedItem must not be null, or ToString throws NullReferenceException.
            EmailCharacterSet CharacterSet = EmailCharacterSet.UTF8;
            if (cmbCharacterSet.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_ASCII"))//0:ASCII
            {
                CharacterSet = EmailCharacterSet.ASCII;
            }
            else if (cmbCharacterSet.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_JAPANESE"))//1:JAPAN
            {
                CharacterSet = EmailCharacterSet.ISO2022JP;

            }
            else if (cmbCharacterSet.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("CHAR_SET_CHINESE"))//2:CHINA
            {
                CharacterSet = EmailCharacterSet.GB2312;

            }
            else if (cmbCharacterSet.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("EMAIL_CHAR_SET_EUROPEAN"))//3:EUROPE
            {
                CharacterSet = EmailCharacterSet.ISO88591;
            }
            objFAS.EmailTextCharSetCPU = CharacterSet;



            // Only the Base64 entry sets Base64; anything else saves None.
            EmailTextEncodingType emailTextEncoding = EmailTextEncodingType.None;
            if (cmbEncodingType.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("EMAIL_ENCODING_BASE64"))
            {
                emailTextEncoding = EmailTextEncodingType.Base64;
            }
            objFAS.EmailTextEncodingCPU = emailTextEncoding;

            EnumEmailDecimalSymbol emailDecimalSymbol = EnumEmailDecimalSymbol.Period;//0 - Period ( . )
            if (cmbEmailDecimalSymbol.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_COMMA"))//1 - Comma ( , )
            {
                emailDecimalSymbol = EnumEmailDecimalSymbol.Comma;
            }
            objFAS.DecimalSymbolCPU = emailDecimalSymbol;

            EnumEmailSeperator emailSeparatingChar = EnumEmailSeperator.Comma;
            // The separator is derived from the decimal-symbol combo, not cmbSeperator. Example:
            // choosing the Comma decimal symbol saves Semicolon as the separator, otherwise Comma.
            if (cmbEmailDecimalSymbol.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_COMMA"))//1 - Comma ( , )
            {
                emailSeparatingChar = EnumEmailSeperator.Semicolon;
            }
            objFAS.SeperatorCPU = emailSeparatingChar;

            if (objFAS != null)
            {
                // The CPU values are copied into the unsuffixed members first, because the HMI
                // transfer call below runs after them.
                objFAS.EmailTextCharSet = objFAS.EmailTextCharSetCPU;
                objFAS.EmailTextEncoding = objFAS.EmailTextEncodingCPU;
                objFAS.DecimalSymbol = objFAS.DecimalSymbolCPU;
                objFAS.Seperator = objFAS.SeperatorCPU;
                objFAS.DataMembersToFASForHMIEmailSettings();
            }
            return true;
        }
    }
}
