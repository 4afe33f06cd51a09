using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    public partial class EditSubroutineName : Form
    {
        #region Variables
        int number;
        string subroutineName;
        int maxLengthForSubroutineName = 0;        
        const int DefaultMaxLengthOfFileName = 260;
        const int maxByte = 256;
        bool originalProtectedState;
        bool isPasswordProtected;
        string originalPassword = string.Empty;
        string newPassword = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        /// <param name="ladder">Open project.</param>
        /// <param name="subroutineNumber">Subroutine number.</param>
        /// <param name="name">Name of the subroutine.</param>
        /// <param name="enableNumber">Disable subroutine number textbox in case of rename 
        /// subroutine otherwise enable.</param>
        /// <param name="isDialogForRename">Load for rename subroutine otherwise add a 
        /// subroutine.</param>
        /// <param name="isProtected"> Whether the subroutine is protected or not.</param>
        /// <param name="password">Password if the subroutine is protected.</param>
        public EditSubroutineName(ILadder ladder, int subroutineNumber, string name,
            bool enableNumber, bool isDialogForRename, bool isProtected, string password)
        {
            InitializeComponent();
            // These must be stored before SetDialog, which reads originalPassword to fill the
            // password boxes.
            originalProtectedState = isProtected;
            originalPassword = password;
            SetDialog(ladder, subroutineNumber, name, enableNumber, isDialogForRename, isProtected);         
            MultiLanguage.Default.UpdateStrings(this);
        }
        #endregion

        /// <summary>
        /// Set the dialog.
        /// </summary>
        /// <param name="ladder">Open project.</param>
        /// <param name="subroutineNumber">Subroutine number.</param>
        /// <param name="subroutineName">Name of the subroutine.</param>
        /// <param name="enableNumber">Disable subroutine number textbox in case of rename 
        /// subroutine otherwise enable.</param>
        /// <param name="isDialogForRename">Load for rename subroutine otherwise add a 
        /// subroutine.</param>
        /// <param name="isProtected"> Whether the subroutine is protected or not.</param>
        void SetDialog(ILadder ladder, int subroutineNumber, string subroutineName,
            bool enableNumber, bool isDialogForRename, bool isProtected)
        {
            cmbNumber.Items.Clear();
            int selectedIndex = 0;

            // Lists every free number plus the subroutine's own number, which is taken by itself.
            // selectedIndex is the position of that own number in the list.
            for (int i = 0; i < ladder.MaximumSupportedSubroutines; ++i)
            {
                if (ladder.IsSubroutineNumberAvailable(i))
                {
                    cmbNumber.Items.Add(i.ToString());
                }
                else if (i.Equals(subroutineNumber))
                {
                    cmbNumber.Items.Add(i.ToString());
                    selectedIndex = cmbNumber.Items.IndexOf(subroutineNumber.ToString());
                }
            }

            if (isDialogForRename)
            {
                cmbNumber.SelectedIndex = selectedIndex;
            }
            else
            {
                cmbNumber.SelectedIndex = 0;
            }

            cmbNumber.Enabled = enableNumber;

            //get the maximum length for the subroutine name (a project not saved yet: its working folder)
            DirectoryInfo info = new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator
            (string.IsNullOrEmpty(ladder.FileName) ? GlobalFunctions.ProjectTemporaryFolderPath : Path.GetDirectoryName(ladder.FileName)) + @"Subroutines\");
            // Limits the name so the whole path fits in 260 characters: the folder path, the
            // number text, two further characters and ".sub". For a 20-character folder and number
            // "5", 260 - (20 + 1 + 2 + 4) = 233. The limit is computed once, from the number
            // selected at this point, and is not recomputed when the selection changes.
            maxLengthForSubroutineName = DefaultMaxLengthOfFileName -
                (info.FullName.Length +
                cmbNumber.SelectedItem.ToString().Length + 2 + ".sub".Length);

            // A zero or negative limit means the folder path alone is too long. The text box then
            // falls back to 255 characters.
            if (maxLengthForSubroutineName > 0)
            {
                txtName.MaxLength = maxLengthForSubroutineName;
            }
            else
            {
                txtName.MaxLength = 255;
            }
            
            txtName.Text = subroutineName;

            // Selects the passed number whenever it is listed, even in add mode. Otherwise the
            // lowest listed number is selected.
            int index = cmbNumber.Items.IndexOf(subroutineNumber.ToString());
            if (index != -1)
            {
                cmbNumber.SelectedIndex = index;
            }
            else
            {
                if (cmbNumber.Items.Count > 0)
                {
                    cmbNumber.SelectedIndex = 0;
                }
            }

            if (isProtected)
            {
                // Both boxes start with the old password, so pressing OK without edits passes
                // confirmation and does not ask for the old password again.
                txtPassword.Text = txtConfirmPassword.Text = originalPassword;
            }
             
            ckbProtection.Checked = isProtected;
            // Setting Checked raises CheckedChanged only when the value changes, so this call
            // keeps the password panel in step even when isProtected is false.
            ckbProtection_CheckedChanged(null, null);
            // This must run after the call above, otherwise that call would enable the password
            // panel again. Protection is offered only for FC5A and FC6A PLC types.
            if (false == GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) &&
                false == GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                ckbProtection.Enabled = false;
                gbxVariable.Enabled = false;                
            }            
        }

        void ckbProtection_CheckedChanged(object sender, EventArgs e)
        {
            gbxVariable.Enabled = ckbProtection.Checked;
        }
        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="msg">Message.</param>
        /// <param name="keyData">One of the System.Windows.Forms.Keys values that 
        /// represents the key to process.</param>
        /// <returns>Return true if the character was processed by the control; otherwise, 
        /// false.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 opens the same help topic as the title-bar help button.
            if (keyData == Keys.F1)
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.LadderHelp, 830);
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Unprotected subroutines always pass. Both checks run, but only one message is shown, and
        /// a confirmation mismatch replaces the length/character message.
        /// </summary>
        bool ValidatePassword(bool isProtected, string enteredPassword, string confirmationPassword)
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            bool isValidated = true;
            string message = string.Empty;

            if (isProtected)
            {
                //Regular expression for password of 6 to 8 characters that must have
                //at least one alphabet and at least one numeric   
                Regex validatePassword = new Regex(@"(?!^[0-9]*$)(?!^[a-zA-Z]*$)^([a-zA-Z0-9]{6,8})$");
                // Allows 6 to 8 ASCII letters or digits, with at least one of each. "abc123"
                // passes, while "abcdef", "123456" and "abc_12" fail.
                if (!validatePassword.IsMatch(enteredPassword))
                {
                    message = resourceManager.GetMLString("PASSWORD_ERROR_LENGTH_CHAR");
                    isValidated = false;
                }

                if (enteredPassword != confirmationPassword)
                {
                    message = resourceManager.GetMLString("PASSWORD_ERROR_CONFIRM");
                    isValidated = false;
                }
            }

            if (!isValidated)
            {
                MessageBox.Show(message,
                    resourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            return isValidated;
        }

        /// <summary>
        /// Checks subroutine name.
        /// </summary>
        /// <param name="suroutineName">subroutine name.</param>
        /// <returns>True if the subroutine name is valid. False otherwise.</returns>
        bool ValidateSubroutineName(string suroutineName)
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            // An empty or whitespace-only name fails without a message, and the dialog stays open.
            if (suroutineName.Trim() == string.Empty)
                return false;
            if (suroutineName.IndexOfAny(Path.GetInvalidFileNameChars()) > -1)
            {
                string message = resourceManager.GetMLString("IDS_ERROR");
                MessageBox.Show(String.Format
                    (resourceManager.GetMLString("SUBROUTINE_NAME_IS_INVALID"), 
                    suroutineName),
                    message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Compares the length of the byte array from StringToByteArray with the limit computed
            // in SetDialog.
            if (GlobalFunctions.StringToByteArray(txtName.Text).Length > maxLengthForSubroutineName)
            {
                string message = resourceManager.GetMLString("IDS_ERROR");
                MessageBox.Show(String.Format(
                    resourceManager.GetMLString("SUBROUTINE_NAME_SHOULD_BE_IN_RANGE", 
                    "Subroutine name should be less than {0} bytes."), maxByte),
                    message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Handles the Click event of the Ok control.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <paramref name="EventArgs"/> instance containing the 
        /// event data.</param>
        void btnOk_Click(object sender, EventArgs e)
        {
            if (!ValidateSubroutineName(txtName.Text))
            {
                // btnOK has DialogResult OK, so without resetting it here the form would close
                // even though validation failed.
                DialogResult = DialogResult.None;
                return;
            }

            if (!ValidatePassword(ckbProtection.Checked, txtPassword.Text, txtConfirmPassword.Text))
            {
                DialogResult = DialogResult.None;
                return;
            }

            //Check if the current state of protection dialog is different
            //from the original state. If it is different then the original password
            //is to be authenticated
            bool overWrite = false;            
            // The old password is asked for only when a protected subroutine loses protection or
            // gets a new password. Protecting an unprotected one needs no old password.
            if (originalProtectedState)
            {
                //Original state of project was protected and the 
                //new state is unprotected.
                //Original state of project was protected and the 
                //new state is also protected, but the password has changed
                if (!ckbProtection.Checked)
                {                    
                    overWrite = true;
                }

                if (ckbProtection.Checked &&
                    txtPassword.Text != originalPassword)
                {                    
                    overWrite = true;
                }
            }

            if (overWrite)
            {
                // number has not been read from the combo box yet. It still holds the value set
                // through Number, or 0.
                ProtectErrorDialog error = new ProtectErrorDialog(
                    ProtectionRemovalMode.SubroutineRemove, 
                    originalPassword, number);
                error.Owner = this;
                DialogResult dr = error.InvokeDialog();
                // The dialog is disposed as soon as its result has been read.
                error.Dispose();

                if (DialogResult.OK != dr)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // SelectedItem is null only when no number is listed. The result then matches Cancel:
            // number -1 and name null.
            if (cmbNumber.SelectedItem != null)
            {
                number = int.Parse(cmbNumber.SelectedItem.ToString());
                subroutineName = txtName.Text;
            }
            else
            {
                number = -1;
                subroutineName = null;
            }
            isPasswordProtected = ckbProtection.Checked;
            // Holds the box text even when protection is off. It is meaningful only together with
            // IsPasswordProtected.
            newPassword = txtPassword.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void EditSubroutineName_Shown(object sender, EventArgs e)
        {
            btnOK.Focus();
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the 
        /// event data.</param>
        void btnCancel_Click(object sender, EventArgs e)
        {            
            // -1 and null tell the caller that nothing was chosen.
            number = -1;
            subroutineName = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Handles the HelpButtonClicked event of the form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/>
        /// instance containing the event data.</param>
        private void EditBookmarkComment_HelpButtonClicked(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.LadderHelp, 830);
        }

        /// <summary>
        /// Selecting all on entry lets typing replace the current name.
        /// </summary>
        private void textBox_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Backspace is handed on. Every text box wired to this handler is a
            // TextBoxX, so the cast holds.
            if (Keys.Back == e.KeyCode && Keys.Control == e.Modifiers)
            {
                HelperFunctions.HandleKeyDownForTextBox((DevComponents.DotNetBar.Controls.TextBoxX)sender, e);
            }
        }

        #region Properties

        /// <summary>
        /// Gets and sets the Number.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
            "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public int Number
        {
            get
            {
                return number;
            }
            set
            {
                number = value;
            }
        }

        /// <summary>
        /// Gets and sets the Name.
        /// </summary>
        public string SubroutineName
        {
            get
            {
                return subroutineName;
            }
            set
            {
                subroutineName = value;
            }
        }

        /// <summary>
        /// Gets and Sets whether the subroutine is protected or not.
        /// </summary>
        public bool IsPasswordProtected
        {
            get
            {
                return isPasswordProtected;
            }
            set
            {
                isPasswordProtected = value;
            }
        }

        /// <summary>
        /// Gets and Sets the password if the subroutine is protected.
        /// </summary>
        public string NewPassword
        {
            get
            {
                return newPassword;
            }
            set
            {
                newPassword = value;
            }
        }
        #endregion

        }
}
