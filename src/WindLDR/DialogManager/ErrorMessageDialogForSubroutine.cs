/*
 * Shows an error message formatted with the given number and offers a drop-down of the numbers the
 * ladder still reports as available, for either subroutines or user-defined macros. The
 * constructor fills the message, label and list for the chosen code type. OK parses the chosen
 * entry into SelectedSerialNumber and closes with DialogResult.OK. Load then sizes the form to the
 * message width.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DialogManager
{
    public partial class ErrorMessageDialogForSubroutine : Form
    {
        public enum CodeTypes { Subroutines, UserDefinedMacros };
        private int selectedSerialNo;
        public ErrorMessageDialogForSubroutine(ILadder ladder, int serialNo, CodeTypes codeType)
        {
            InitializeComponent();

            // The per-type texts assigned below come after this call, so they replace anything it
            // set on those labels.
            MultiLanguage.Default.UpdateStrings(this);

            cmbSerialNo.Items.Clear();

            XMLResourceManager xmlManager = XMLResourceManager.Default;

            if (codeType == CodeTypes.Subroutines)
            {
                string errorMessage = xmlManager.GetMLString("SUBROUTINE_ALREADY_USED_ERROR");
                errorMessage = string.Format(errorMessage, serialNo.ToString());
                lblXError.Text = errorMessage;
                lblXSerialNo.Text = xmlManager.GetMLString("SUBROUTINES_NO");

                // Each number from 0 up to, but not including, the maximum is listed only if the
                // ladder reports it as available.
                for (int i = 0; i < ladder.MaximumSupportedSubroutines; i++)
                {
                    if (ladder.IsSubroutineNumberAvailable(i))
                    {
                        cmbSerialNo.Items.Add(i.ToString());
                    }
                }
            }
            else if (codeType == CodeTypes.UserDefinedMacros)
            {
                string errorMessage = xmlManager.GetMLString("SUB_USER_MACRO_IMPORT_MACRO_DUPLICATED_0");
                errorMessage = string.Format(errorMessage, serialNo.ToString());
                lblXError.Text = errorMessage;
                lblXSerialNo.Text = xmlManager.GetMLString("SUB_USER_MACRO_IMPORT_MACRO_NO_0");

                for (int i = 0; i < ladder.MaximumSupportedUserDefineMacros; i++)
                {
                    // Availability is checked with the converted number from
                    // ConvertToInternalNo(i), but the list shows i itself, so SelectedSerialNumber
                    // holds the unconverted number.
                    if (ladder.IsUserDefineMacroNumberAvailable(DataClasses.UserDefineMacro.ConvertToInternalNo(i)))
                    {
                        cmbSerialNo.Items.Add(i.ToString());
                    }
                }
            }

            // If no number is free the list stays empty, and no item is selected.
            if (cmbSerialNo.Items.Count > 0)
                cmbSerialNo.SelectedIndex = 0;
        }

        public int SelectedSerialNumber
        {
            get
            {
                return selectedSerialNo;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // If the list is empty or the text is not a number, TryParse sets selectedSerialNo to
            // 0 and the dialog still closes with OK.
            int.TryParse(cmbSerialNo.Text, out selectedSerialNo);
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void ErrorMessageDialogForSubroutine_Load(object sender, EventArgs e)
        {
            // For example, a 300-pixel message makes the form 350 wide, and the 194-wide button
            // panel is centred at (350 - 194) / 2 = 78.
            this.Width = lblXError.Width + 50;
            lblXError.Left = lblXSerialNo.Left = 25;
            cmbSerialNo.Left = lblXSerialNo.Right + 10;

            panelButton.Left = (this.Width - panelButton.Width) / 2;
        }
    }
}
