/*
 * Copies the current state of the dialog's controls into the shared printSettings object, with one
 * method per settings tab. Each method overwrites the fields of one nested settings group from
 * that tab's checkboxes, text boxes, date pickers or radio buttons. The methods only write and do
 * no validation, so whatever the controls hold when a method runs is what gets stored. The partial
 * class also holds the form's Dispose override, which releases the designer's components
 * container.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.CommonInterfaces;


namespace WindLDR.DialogManager
{
    public partial class PrintSettingsDialog : Form
    {
        /// <summary>
        /// Each print-item flag mirrors one checkbox, so a section is marked for printing only if
        /// its box is ticked when this runs; an unticked box stores false.
        /// </summary>
        private void UpdatePrintItemsTab()
        {
            printSettings.Printitems.CoverPage = chkCoverPage.Checked;
            printSettings.Printitems.Ladder = chkLadder.Checked;
            printSettings.Printitems.FunctionAreaSettings = chkFunctionAreaSettings.Checked;
            printSettings.Printitems.CrossReference = chkCrossReference.Checked; 
            printSettings.Printitems.TagName = chkTagName.Checked;
            printSettings.Printitems.ExDataRegisterSettings = chkExDataRegisterSettings.Checked;
            printSettings.Printitems.ExpansionModuleSettings = chkExpansionModuleSettings.Checked;
        }

        /// <summary>
        /// Text boxes are copied verbatim, empty strings included, and the two dates come from
        /// DateTimePicker.Value. The values fill three groups (ladder, programmer and user),
        /// followed by the free-form comment.
        /// </summary>
        private void UpdateLadderInfoSettingsTab()
        {
            printSettings.LadderInfoSettings.LadderInfo.Title = txtTitle.Text;
            printSettings.LadderInfoSettings.LadderInfo.CreatedOn = dtpCreatedOn.Value;
            printSettings.LadderInfoSettings.LadderInfo.DeliveredOn = dtpDeliveredOn.Value;
            printSettings.LadderInfoSettings.LadderInfo.ControlNo = txtControlNo.Text;
            printSettings.LadderInfoSettings.LadderInfo.Version = txtVersion.Text;

            printSettings.LadderInfoSettings.ProgrammerInfo.Company = txtPCompany.Text;
            printSettings.LadderInfoSettings.ProgrammerInfo.Address = txtPAddress.Text;
            printSettings.LadderInfoSettings.ProgrammerInfo.Department = txtPDepartment.Text;
            printSettings.LadderInfoSettings.ProgrammerInfo.Name = txtPName.Text;
            printSettings.LadderInfoSettings.ProgrammerInfo.Phone = txtPPhone.Text;
            printSettings.LadderInfoSettings.ProgrammerInfo.Fax = txtPFax.Text;

            printSettings.LadderInfoSettings.UserInfo.Company = txtUCompany.Text;
            printSettings.LadderInfoSettings.UserInfo.Address = txtUAddress.Text;
            printSettings.LadderInfoSettings.UserInfo.Department = txtUDepartment.Text;
            printSettings.LadderInfoSettings.UserInfo.Name = txtUName.Text;
            printSettings.LadderInfoSettings.UserInfo.Phone = txtUPhone.Text;
            printSettings.LadderInfoSettings.UserInfo.Fax = txtUFax.Text;

            printSettings.LadderInfoSettings.Comment = txtComment.Text;
        }

        /// <summary>
        /// These flags are separate from the values stored by UpdateLadderInfoSettingsTab. They
        /// choose which of those fields appear on the cover page, not what the fields contain.
        /// </summary>
        private void UpdateCoverPageSettingsTab()
        {
            printSettings.CoverPageSettings.LadderInfoCPS.Title = chkTitle.Checked;
            printSettings.CoverPageSettings.LadderInfoCPS.ControlNo = chkControlNo.Checked;
            printSettings.CoverPageSettings.LadderInfoCPS.DeliveredOn = chkDeliveredOn.Checked;
            printSettings.CoverPageSettings.LadderInfoCPS.CreatedOn = chkCreatedOn.Checked;
            printSettings.CoverPageSettings.LadderInfoCPS.Version = chkVersion.Checked;

            printSettings.CoverPageSettings.ProgrammerInfoCPS.Company = chkPCompany.Checked;
            printSettings.CoverPageSettings.ProgrammerInfoCPS.Department = chkPDepartment.Checked;
            printSettings.CoverPageSettings.ProgrammerInfoCPS.Name = chkPName.Checked;
            printSettings.CoverPageSettings.ProgrammerInfoCPS.Address = chkPAddress.Checked;
            printSettings.CoverPageSettings.ProgrammerInfoCPS.Phone = chkPPhone.Checked;
            printSettings.CoverPageSettings.ProgrammerInfoCPS.Fax = chkPFax.Checked;

            printSettings.CoverPageSettings.UserInfoCPS.Company = chkUCompany.Checked;
            printSettings.CoverPageSettings.UserInfoCPS.Department = chkUDepartment.Checked;
            printSettings.CoverPageSettings.UserInfoCPS.Name = chkUName.Checked;
            printSettings.CoverPageSettings.UserInfoCPS.Address = chkUAddress.Checked;
            printSettings.CoverPageSettings.UserInfoCPS.Phone = chkUPhone.Checked;
            printSettings.CoverPageSettings.UserInfoCPS.Fax = chkUFax.Checked;
        }

        /// <summary>
        /// Alignment is stored as a nullable bool: null means centered, true means left, and false
        /// covers the remaining choice.
        /// </summary>
        private void UpdateHeaderAndFooterSettingsTab()
        {
            printSettings.HeaderAndFooterSettings.Header = txtHeader.Text;
            // Center is tested first, so it wins over left if both radio buttons somehow read as
            // checked. Any state where neither is checked falls through to false.
            if (rbtnCenterHeader.Checked)
            {
                printSettings.HeaderAndFooterSettings.HeaderAlignment = null;
            }
            else if (rbtnLeftHeader.Checked)
            {
                printSettings.HeaderAndFooterSettings.HeaderAlignment = true;
            }
            else
            {
                printSettings.HeaderAndFooterSettings.HeaderAlignment = false;
            }
            printSettings.HeaderAndFooterSettings.Footer = txtFooter.Text;
            // The footer uses the same three-way encoding and the same test order as the header
            // above.
            if (rbtnCenterFooter.Checked)
            {
                printSettings.HeaderAndFooterSettings.FooterAlignment = null;
            }
            else if (rbtnLeftFooter.Checked)
            {
                printSettings.HeaderAndFooterSettings.FooterAlignment = true;
            }
            else
            {
                printSettings.HeaderAndFooterSettings.FooterAlignment = false;
            }
        }

        private void UpdateCrossReferenceSettingsTab()
        {
            // Only two options are produced. Any state other than rbtnAll being checked maps to
            // ShowLineAndSymbol.
            printSettings.CrossReferenceSettings.CrossReferenceOptionSelected = (rbtnAll.Checked) ? WindLDR.Globals.Enums.CrossReferenceOptions.ShowAll : WindLDR.Globals.Enums.CrossReferenceOptions.ShowLineAndSymbol;

            printSettings.CrossReferenceSettings.PrintLabelForEachItem = chkPrintLabelForEachItem.Checked;
        }


        /// <summary>
        /// Releases the unmanaged resources used by the Form and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no components. When disposing is
            // false (the finalizer path), managed objects are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs on both paths so that Form can release its own resources.
            base.Dispose(disposing);
        }
    }
}
