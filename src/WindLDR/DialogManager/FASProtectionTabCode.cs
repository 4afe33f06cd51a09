/*
 * Sets up and reacts to the protection tab of a dialog reached through IFASProtectionTab.
 * SetProtectionTab fills the read and write protection combo boxes and masks the two password
 * boxes. Where the dialog has a security level combo, it also fills that combo in the order given
 * by EnumCmbSecurityLevelItemIndex. The read/write combo handler enables the password boxes when
 * either combo selects index 1, the password-protected entry in both lists. The security level
 * handler sets the label text for the chosen mode.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
namespace WindLDR.DialogManager
{
    public class FASProtectionTabCode
    {
        /// <summary>
        /// Positions of the security level combo items. SetProtectionTab fills its array by these
        /// values and the handler compares SelectedIndex with them, so changing the order here
        /// changes both together.
        /// </summary>
        public enum EnumCmbSecurityLevelItemIndex
        {
            EnhancedModeSV2 = 0,
            EnhancedModeSV1,
            CompatibleMode
        }
        private IFASProtectionTab fasDialog;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// this is the build in FAS
        /// </summary>
        /// <param name="objDialog"></param>
        public FASProtectionTabCode(IFASProtectionTab objDialog)
        {
            fasDialog = objDialog;
        }
        /// <summary>
        /// enables password control when the user selects password protection for reading or writing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cmbProtectUserProgram_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Index 1 is PASSWORD_PROTECTED in both item lists, including Pico10's two-item read
            // list; prohibited (index 2) and unprotected leave the password boxes disabled unless
            // the other combo is at 1.
            if (fasDialog.CmbProtectReadProgram.SelectedIndex == 1 ||
                 fasDialog.CmbProtectWriteProgram.SelectedIndex == 1)
                EnablePasswordControl(true);
            else
                EnablePasswordControl(false);
        }
        public void cmbSecurityLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens when either control is null, and a SelectedIndex of -1 matches no
            // branch, so the label keeps its text.
            if (fasDialog.CmbSecurityLevel == null || fasDialog.LblEnhancedProtectionMode == null)
            {
                return;
            }
            if (fasDialog.CmbSecurityLevel.SelectedIndex == (int)EnumCmbSecurityLevelItemIndex.EnhancedModeSV2 ||
                fasDialog.CmbSecurityLevel.SelectedIndex == (int)EnumCmbSecurityLevelItemIndex.EnhancedModeSV1)
            {
                fasDialog.LblEnhancedProtectionMode.Text = "SV: Security Version";
            }
            else if (fasDialog.CmbSecurityLevel.SelectedIndex == (int)EnumCmbSecurityLevelItemIndex.CompatibleMode)
            {
                fasDialog.LblEnhancedProtectionMode.Text = string.Empty;
            }
        }
        public void SetProtectionTab()
        {
            string[] items1 = { xmlResourceManager.GetMLString("UNPROTECTED"),
                                xmlResourceManager.GetMLString("PASSWORD_PROTECTED"),
                                xmlResourceManager.GetMLString("PROHIBITED")};

            string[] items2 = { xmlResourceManager.GetMLString("UNPROTECTED"),
                                xmlResourceManager.GetMLString("PASSWORD_PROTECTED")};

            // The read combo's handler is detached while its items are added and attached again
            // afterwards, so filling it does not run the password check; the write combo's handler
            // is not touched here.
            this.fasDialog.CmbProtectReadProgram.SelectedIndexChanged -= new System.EventHandler(this.cmbProtectUserProgram_SelectedIndexChanged);

            //if PLC is Pico10, There is no "prohibit" mode but can be treat as password protect mode
            if (GlobalFunctions.PLCType != EnumPLCTypes.Pico10)
            {
                Utility.AddItemsToComboBox(fasDialog.CmbProtectReadProgram, items1);
            }
            else
            {
                Utility.AddItemsToComboBox(fasDialog.CmbProtectReadProgram, items2);
            }
            Utility.AddItemsToComboBox(fasDialog.CmbProtectWriteProgram, items2);

            this.fasDialog.CmbProtectReadProgram.SelectedIndexChanged += new System.EventHandler(this.cmbProtectUserProgram_SelectedIndexChanged);
            this.fasDialog.TxtNewPassword.PasswordChar = '*';
            this.fasDialog.TxtConfirmPassword.PasswordChar = '*';

            if (fasDialog.CmbSecurityLevel != null)
            {
                string[] securitySelectionItems = new string[3];
                // Each text comes from a helper that takes the current PLC type, and is placed at
                // its enum index so the combo order matches EnumCmbSecurityLevelItemIndex.
                securitySelectionItems[(int)EnumCmbSecurityLevelItemIndex.EnhancedModeSV2] = WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedCommonFunctions.GetStringOfSecurityLevelForEnhancedModeSV2(GlobalFunctions.PLCType);
                securitySelectionItems[(int)EnumCmbSecurityLevelItemIndex.EnhancedModeSV1] = WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedCommonFunctions.GetStringOfSecurityLevelForEnhancedModeSV1(GlobalFunctions.PLCType);
                securitySelectionItems[(int)EnumCmbSecurityLevelItemIndex.CompatibleMode] = WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedCommonFunctions.GetStringOfSecurityLevelForCompatibleMode(GlobalFunctions.PLCType);
                Utility.AddItemsToComboBox(fasDialog.CmbSecurityLevel, securitySelectionItems);
                Utility.AdjustWidthForComboBox(fasDialog.CmbSecurityLevel, -1);
            }
        }


        /// <summary>
        /// Method to enable or disable password controls
        /// </summary>
        /// <param name="visible">true to enable controls</param>
        public void EnablePasswordControl(bool visible)
        {
            // Both boxes are enabled or disabled together; the Refresh calls repaint them and
            // their containers at once, so the new state shows straight away.
            fasDialog.TxtNewPassword.Enabled = fasDialog.TxtConfirmPassword.Enabled = visible;
            this.fasDialog.TxtNewPassword.Refresh();
            this.fasDialog.TxtConfirmPassword.Refresh();
            this.fasDialog.TxtNewPasswordContainer.Refresh();
            this.fasDialog.TxtConfirmPasswordContainer.Refresh();
        }
    }
}
