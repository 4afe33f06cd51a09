/*
 * Translates the user program protection settings of a FAS_FC6A_Book object to and from two
 * protection combos, two password boxes and a security level combo. The low three bits of
 * UserProgramProtectionMode carry the write and read protection. A password packed into the UInt64
 * UserProgramProtectionPassword is shown only when a password mode is active, and two bytes select
 * the security level. Combo items are matched against strings from XMLResourceManager, so the
 * combos must hold those same localized strings for SetData's selections and GetData's comparisons
 * to work.
 */
using System;
using System.Text;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using System.Windows.Forms;
using WLRNV4CommonDialog.Controls.TagControlLib;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager.FC6ABook
{
    class ProgramProtectionTab : UctrlProgramProtection
    {
        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="objFAS">The obj FAS.</param>
        /// <returns></returns>
        public bool SetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book objFAS)
        {
            string strPassword;

            byte protectionMode = objFAS.UserProgramProtectionMode;
            // Bits above bit 2 are dropped from this local copy, so a stored 0x0F is read as 0x07.
            protectionMode = (byte)(protectionMode & 0x07);

            bool bPasswordEnabled = false;  // One of the modes is password protected.

            if ((protectionMode & 0x01) == 0x01)
            {
                cmbProtectWriteProgram.SelectedItem = XMLResourceManager.Default.GetMLString("PASSWORD_PROTECTED");
                bPasswordEnabled = true;
            }
            else
            {
                cmbProtectWriteProgram.SelectedItem = XMLResourceManager.Default.GetMLString("UNPROTECTED");
            }

            // Both read bits set means prohibited, and bit 1 alone means password read. Bit 2
            // alone (0x04) matches neither test and selects index 0, as 0 does. For example, mode
            // 0x05 gives write password protected and read at index 0.
            if ((protectionMode & 0x06) == 0x06)
            {
                cmbProtectReadProgram.SelectedItem = XMLResourceManager.Default.GetMLString("PROHIBITED");
            }
            else if ((protectionMode & 0x02) == 0x02)
            {
                cmbProtectReadProgram.SelectedItem = XMLResourceManager.Default.GetMLString("PASSWORD_PROTECTED");
                bPasswordEnabled = true;
            }
            else
            {
                cmbProtectReadProgram.SelectedIndex = 0;
            }

            // If any of the password protection mode is used, display the current password.
            if (bPasswordEnabled)
            {
                strPassword = string.Empty;
                // The UInt64 is split into its 8 bytes in BitConverter's order, and each byte up
                // to the first zero becomes one character, so at most 8 characters are shown.
                byte[] data = BitConverter.GetBytes(objFAS.UserProgramProtectionPassword);

                for (int i = 0; i < data.Length; ++i)
                {
                    if (data[i] == 0)
                    {
                        break;
                    }
                    strPassword += (char)(data[i]);
                }
                // Both boxes receive the same text, so they start out equal.
                txtNewPassword.Text = txtConfirmPassword.Text = strPassword;
            }
            else
            {
                txtNewPassword.Text = string.Empty;
                txtConfirmPassword.Text = string.Empty;
            }

            // A value of 1 in the byte tested here, with SecurityMode 2, selects index 0. A 1 with
            // any other SecurityMode selects index 1, and any other value selects index 2. GetData
            // writes these back as 1/2, 1/0 and 0/0, so a SecurityMode of 1 is saved as 0.
            if (objFAS.Obfuscation == 1)
            {
                if (objFAS.SecurityMode == (byte)2)
                {
                    this.cmbSecurityLevel.SelectedIndex = 0;
                }
                else
                {
                    this.cmbSecurityLevel.SelectedIndex = 1;
                }
            }
            else
            {
                this.cmbSecurityLevel.SelectedIndex = 2;
            }

            return (true);
        }
        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="objFAS">The obj FAS.</param>
        /// <returns></returns>
        public bool GetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book objFAS)
        {
            bool bPasswordUsed = false;
            // The mode is rebuilt from zero, so any stored bits outside 0x07 are cleared on save.
            objFAS.UserProgramProtectionMode = 0;

            // Set the protection modes.
            if (cmbProtectWriteProgram.SelectedItem.Equals(XMLResourceManager.Default.GetMLString("PASSWORD_PROTECTED")))
            {
                objFAS.UserProgramProtectionMode |= 0x01;
                bPasswordUsed = true;
            }
            // SelectedItem is dereferenced to call Equals, so each combo needs a selection here.
            // Prohibited adds 0x06 and password read adds 0x02, giving 0x07 when write password
            // and read prohibited are both chosen.
            if (cmbProtectReadProgram.SelectedItem.Equals(XMLResourceManager.Default.GetMLString("PROHIBITED")))
            {
                objFAS.UserProgramProtectionMode |= 0x06;
            }
            else if (cmbProtectReadProgram.SelectedItem.Equals(XMLResourceManager.Default.GetMLString("PASSWORD_PROTECTED")))
            {
                objFAS.UserProgramProtectionMode |= 0x02;
                bPasswordUsed = true;
            }
            // Set the Password only if a password protection mode is used. Otherwise clear it
            byte[] PasswordBytes = new byte[9];
            // With no password mode the nine bytes stay zero, so the stored password is cleared.
            if (bPasswordUsed)
            {
                char[] chArray = txtNewPassword.Text.ToCharArray();
                // Each character is cast to one byte and the remaining slots are zero padded.
                // ToUInt64 then builds the value from the first 8 bytes of the array.
                for (int i = 0; i < 9; ++i)
                {
                    if (i < chArray.Length)
                    {
                        PasswordBytes[i] = (byte)chArray[i];
                    }
                    else
                    {
                        PasswordBytes[i] = 0;
                    }
                }
            }
            objFAS.UserProgramProtectionPassword = BitConverter.ToUInt64(PasswordBytes, 0);

            // This index mapping is the reverse of the one SetData applies.
            if (this.cmbSecurityLevel.SelectedIndex == 0)
            {
                objFAS.Obfuscation = 1;
                objFAS.SecurityMode = 2;
            }
            else if (this.cmbSecurityLevel.SelectedIndex == 1)
            {
                objFAS.Obfuscation = 1;
                objFAS.SecurityMode = 0;
            }
            else
            {
                objFAS.Obfuscation = 0;
                objFAS.SecurityMode = 0;
            }

            return (true);
        }
    }
}
