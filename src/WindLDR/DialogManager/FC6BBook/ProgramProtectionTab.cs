/*
 * Translates the user program protection settings of an FAS_FC6A object to and from this tab's
 * combo boxes and password text boxes. The low three bits of UserProgramProtectionMode carry write
 * and read protection. The password is packed as single-byte characters into a 64-bit field, and
 * two byte fields pick the security level. SetData decodes these values into the controls, and
 * GetData rebuilds them from the current selections.
 */
using System;
using System.Text;

namespace WindLDR.DialogManager.FC6BBook
{
    class ProgramProtectionTab : UctrlProgramProtection
    {
        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="objFAS">The object FAS.</param>
        /// <returns></returns>
        public bool SetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
        {
            //	Setting  Program Protection information in screen.

            byte protectionMode = (byte)((objFAS.UserProgramProtectionMode) & 0x07);

            // Set when either write or read protection uses a password; it decides whether the
            // stored password is unpacked into the text boxes.
            bool isUsePassword = false;

            //	write protect
            if (0x01 == (protectionMode & 0x01))	
            {
                // Bit 0x01 means the program is write-protected by password.
                this.cmbProtectWriteProgram.SelectedItem =  WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PASSWORD_PROTECTED");
                isUsePassword = true;
            }
            else
            {
                this.cmbProtectWriteProgram.SelectedItem =  WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("UNPROTECTED"); 
            }
            //	read protect
            if (0x06 == (protectionMode & 0x06))	
            {
                // Both 0x02 and 0x04 set means reading is prohibited; this is tested before the
                // single 0x02 bit so 0x06 is not taken as password protection, and mode 0x07 shows
                // write password-protected with read prohibited.
                this.cmbProtectReadProgram.SelectedItem =   WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PROHIBITED");
            }
            else if (0x02 == (protectionMode & 0x02))	
            {
                this.cmbProtectReadProgram.SelectedItem =  WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PASSWORD_PROTECTED"); 
                isUsePassword = true;
            }
            else
            {	//	unprotected
                // Neither read pattern matched, so the first entry, treated as unprotected, is
                // selected.
                this.cmbProtectReadProgram.SelectedIndex = 0;
            }

            if (isUsePassword)
            {
                //	read protect
                string strPassword = string.Empty;
                // The 64-bit password is split into bytes in BitConverter's order, and each byte
                // becomes one character up to the first zero byte, so a short password stops at
                // its zero padding.
                byte[] buff = BitConverter.GetBytes(objFAS.UserProgramProtectionPassword);
                for (int i = 0; i < buff.Length; i++ )
                {
                    if (buff[i] == 0x00)
                    {
                        break;
                    }
                    strPassword += (char)buff[i];
                }
                this.txtNewPassword.Text = this.txtConfirmPassword.Text = strPassword;
            }
            else
            {
                this.txtNewPassword.Text = string.Empty;
                this.txtConfirmPassword.Text = string.Empty;
            }

            // A flag of 0x01 with security mode 0x02 gives index 0, a flag of 0x01 with any other
            // mode gives index 1, and any other flag gives index 2; GetData writes these same
            // pairs back.
            if (objFAS.Obfuscation == 0x01)
            {
                if (objFAS.SecurityMode == 0x02)
                {
                    this.cmbSecurityLevel.SelectedIndex = 0;    //  Highest Level 
                }
                else
                {
                    this.cmbSecurityLevel.SelectedIndex = 1;    //  Standard Level
                }
            }
            else
            {
                this.cmbSecurityLevel.SelectedIndex = 2;    //  OFF Level
            }

            return true;
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="objFAS">The object FAS.</param>
        /// <returns></returns>
        public bool GetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
        {
            bool isUsePassword = false;

            // The mode is rebuilt from zero so no bit from the previously stored value survives.
            objFAS.UserProgramProtectionMode = 0x00;

            //	write protect
            if (this.cmbProtectWriteProgram.SelectedItem.Equals( WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PASSWORD_PROTECTED")) == true)
            {
                //	Enable Write Protect
                objFAS.UserProgramProtectionMode |= 0x01;	//	set write protect flag
                isUsePassword = true;
            }
            
            //	read protect
            if (this.cmbProtectReadProgram.SelectedItem.Equals( WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PROHIBITED")) == true)
            {
                //	Prohibited
                objFAS.UserProgramProtectionMode |= 0x06;	//	set protect flags
            }
            else if (this.cmbProtectReadProgram.SelectedItem.Equals(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PASSWORD_PROTECTED")) == true)
            {
                //	Password Protected
                objFAS.UserProgramProtectionMode |= 0x02;	//	set protect flags
                isUsePassword = true;
            }

            // The buffer stays all zero when no password is used, so the stored password becomes
            // 0.
            byte[] buff = new byte[9];
            if (isUsePassword)
            {
                char[] inputChars = this.txtNewPassword.Text.ToCharArray();
                for (int i = 0; i < 9; i++)
                {
                    if (i < inputChars.Length)
                    {
                        // Each character is truncated to one byte, and positions past the end of
                        // the text stay zero.
                        buff[i] = (byte)inputChars[i];
                    }
                    else
                    {
                        buff[i] = 0x00;
                    }
                }
            }
            // ToUInt64 reads the first eight bytes from offset 0 in the same byte order SetData
            // uses to split the value, so a password of up to eight single-byte characters
            // round-trips.
            objFAS.UserProgramProtectionPassword = BitConverter.ToUInt64(buff, 0);

            // Index 0 maps to flag 0x01 with mode 0x02, index 1 to flag 0x01 with mode 0x00, and
            // anything else to both zero, the inverse of SetData's decoding.
            if (this.cmbSecurityLevel.SelectedIndex == 0)
            {
                objFAS.Obfuscation = 0x01;      //OBF-ON
                objFAS.SecurityMode = 0x02;     //  SM-ON
            }
            else if (this.cmbSecurityLevel.SelectedIndex == 1)
            {
                objFAS.Obfuscation = 0x01;      //OBF-ON
                objFAS.SecurityMode = 0x00;     //  SM-OFF
            }
            else
            {
                objFAS.Obfuscation = 0x00;      //OBF-OFF
                objFAS.SecurityMode = 0x00;     //  SM-OFF
            }
            return true;
        }
    }
}
