/*
 * A user control that edits program protection settings: read and write protection levels, a new
 * password with its confirmation, and a security mode. The constructor fills the three combos with
 * localized strings and PLC-type-specific texts. Changing either protection combo enables the
 * password boxes only while one of them is set to password protected. ValidateData checks the
 * passwords only while those boxes are enabled, and on a failure stores a delegate that FocusError
 * returns for moving focus to the box at fault.
 */
using System;

using System.Windows.Forms;



using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.ObfuscatedUserProgram;
using WindLDR.Globals.ResourceManagement;
using System.Text.RegularExpressions;

namespace WindLDR.DialogManager
{
    public partial class UctrlProgramProtection : UserControl
    {
        /// <summary>
        /// Items of the read and write protection combos, in their order.
        /// </summary>
        protected enum ProtectLevel
        {
            UNPROTECTED,
            PASSWORD_PROTECTED,
            /// <summary>
            /// Only the read combo gets this item; the write combo is filled with the first two
            /// levels only.
            /// </summary>
            PROHIBITED
        }

        /// <summary>
        /// Values are item indices in cmbSecurityLevel. The constructor places each text at its
        /// value, so the combo order follows these numbers.
        /// </summary>
        protected enum EnumCmbSecurityLevelItemIndex
        {
            EnhancedModeSV2 = 0,
            EnhancedModeSV1 = 1,
            CompatibleMode = 2
        }
        /// <summary>
        /// Starts as an empty delegate, so FocusError can be invoked before any failed validation.
        /// A later successful validation does not reset it, so it keeps the last failure's target.
        /// </summary>
        private Action _focusErrorCtrl = delegate { };
        public UctrlProgramProtection()
        {
            InitializeComponent();

            // Stops here at design time, so no resource or PLC-type lookups run and the combos
            // stay empty.
            if (DesignMode)
                return;

            string[] protectItems = { XMLResourceManager.Default.GetMLString("UNPROTECTED"),
                                      XMLResourceManager.Default.GetMLString("PASSWORD_PROTECTED"),
                                      XMLResourceManager.Default.GetMLString("PROHIBITED")};

            string[] protectWriteItems = { XMLResourceManager.Default.GetMLString("UNPROTECTED"),
                                           XMLResourceManager.Default.GetMLString("PASSWORD_PROTECTED")};

            Utility.AddItemsToComboBox(this.cmbProtectReadProgram, protectItems);
            Utility.AddItemsToComboBox(this.cmbProtectWriteProgram, protectWriteItems);

            this.txtNewPassword.PasswordChar = '*';
            this.txtConfirmPassword.PasswordChar = '*';

            // Indexed by the enum values so each text sits at the index that
            // cmbSecurityLevel_SelectedIndexChanged tests.
            string[] enhancedProtectionModeItems = new string[3];
            enhancedProtectionModeItems[(int)EnumCmbSecurityLevelItemIndex.EnhancedModeSV2] = ObfuscatedCommonFunctions.GetStringOfSecurityLevelForEnhancedModeSV2(GlobalFunctions.PLCType);
            enhancedProtectionModeItems[(int)EnumCmbSecurityLevelItemIndex.EnhancedModeSV1] = ObfuscatedCommonFunctions.GetStringOfSecurityLevelForEnhancedModeSV1(GlobalFunctions.PLCType);
            enhancedProtectionModeItems[(int)EnumCmbSecurityLevelItemIndex.CompatibleMode] = ObfuscatedCommonFunctions.GetStringOfSecurityLevelForCompatibleMode(GlobalFunctions.PLCType);
            Utility.AddItemsToComboBox(this.cmbSecurityLevel, enhancedProtectionModeItems);
            Utility.AdjustWidthForComboBox(cmbSecurityLevel);
        }

        /// <summary>
        /// Hides the inherited DesignMode and treats running in an app domain named "DefaultDomain"
        /// as design time.
        /// </summary>
        private bool DesignMode
        {
            get { return AppDomain.CurrentDomain.FriendlyName == "DefaultDomain"; }
        }

        public Action FocusError
        {
            get
            {
                return _focusErrorCtrl;
            }
        }

        public bool ValidateData()
        {
            // While the boxes are disabled, validation passes without looking at any text they
            // still hold.
            if (this.txtNewPassword.Enabled)
            {
                // Passes when the text has at least six characters, a digit and an ASCII letter;
                // the limit of eight comes from the boxes' MaxLength. For example, "abc123"
                // passes, while "abcdef" (no digit) and "ab12" (too short) fail.
                Regex regExp = new Regex("^.*(?=.{6,8})(?=.*\\d)(?=.*[a-zA-Z]).*$");
                if (!regExp.IsMatch(this.txtNewPassword.Text))
                {
                    _focusErrorCtrl = ()=>this.txtNewPassword.Focus();
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("PASSWORD_ERROR_LENGTH_CHAR"),
                                    XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                // Runs after the pattern check, so text such as "abc12é" passes the pattern and is
                // rejected here.
                if (!GlobalFunctions.IsPrintableAsciiString(this.txtNewPassword.Text))
                {
                      _focusErrorCtrl = ()=>this.txtNewPassword.Focus();
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("ONLY_ASCII_CHARACTERS_CAN_BE_USED"),
                                      XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                                      MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                // Checked last, and focus goes to the confirmation box rather than the new
                // password box.
                if (this.txtNewPassword.Text != this.txtConfirmPassword.Text)
                {
                     _focusErrorCtrl = ()=>this.txtConfirmPassword.Focus();
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("PASSWORD_DOES_NOT_MATCH"),
                                      XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                                      MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            return true;
        }

        private void EnablePassword(bool enable)
        {
            this.txtNewPassword.Enabled = this.txtConfirmPassword.Enabled = enable;
            this.txtNewPassword.Refresh();
            this.txtConfirmPassword.Refresh();
            this.txtNewPasswordContainer.Refresh();
            this.txtConfirmPasswordContainer.Refresh();
        }

        private void txtNewPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Disable ctrl+backspace from backspacing inside a control. Otherwise it deletes whole line leaving only "*" in textbox
            if ((e.KeyCode == Keys.Back) && (e.Modifiers == Keys.Control))
                HelperFunctions.HandleKeyDownForTextBox(txtNewPassword, e);
        }

        private void txtConfirmPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Disable ctrl+backspace from backspacing inside a control. Otherwise it deletes whole line leaving only "*" in textbox
            if ((e.KeyCode == Keys.Back) && (e.Modifiers == Keys.Control))
                HelperFunctions.HandleKeyDownForTextBox(txtConfirmPassword, e);
        }

        private void cmbProtectProgram_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both protection combos share this handler. For example, read PROHIBITED (2) with
            // write UNPROTECTED (0) disables the boxes, while either one at index 1 enables them.
            if (this.cmbProtectReadProgram.SelectedIndex == (int)ProtectLevel.PASSWORD_PROTECTED ||
                this.cmbProtectWriteProgram.SelectedIndex == (int)ProtectLevel.PASSWORD_PROTECTED)
            {
                EnablePassword(true);
                return;
            }
       
            EnablePassword(false);
        }

        private void cmbSecurityLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 or 1 shows the abbreviation note and index 2 clears it. With no selection
            // (-1), the label keeps its designer text.
            if (cmbSecurityLevel.SelectedIndex == (int)EnumCmbSecurityLevelItemIndex.EnhancedModeSV2 ||
                cmbSecurityLevel.SelectedIndex == (int)EnumCmbSecurityLevelItemIndex.EnhancedModeSV1)
            {
                lblEnhancedProtectionMode.Text = "SV: Security Version";
            }
            else if (cmbSecurityLevel.SelectedIndex == (int)EnumCmbSecurityLevelItemIndex.CompatibleMode)
            {
                lblEnhancedProtectionMode.Text = string.Empty;
            }
        }
    }
}
