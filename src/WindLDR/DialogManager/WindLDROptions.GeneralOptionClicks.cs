/*
 * Click handlers copy three checkboxes on the general options page into matching flags of
 * windLDROptionsData, so that object holds each box's state as of its last click.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using WindLDR.GlobalPropertySheetManager;
namespace WindLDR.DialogManager
{
    public partial class WindLDROptions : Form
    {
        /// <summary>
        /// Sets IsNewprojectCreated to whatever chkNewProject.Checked reads when the click is
        /// handled; both branches overwrite the flag, so repeated clicks never leave an old value
        /// behind.
        /// </summary>
        private void chkNewProject_Click(System.Object sender, System.EventArgs e)
        {
            if (chkNewProject.Checked)
            {
                windLDROptionsData.IsNewprojectCreated = true;
            }
            else
            {
                windLDROptionsData.IsNewprojectCreated = false;
            }
        }

        /// <summary>
        /// Same pattern for IsPLCChange: a checked box stores true, an unchecked one stores false.
        /// </summary>
        private void chkPlcChanged_Click(System.Object sender, System.EventArgs e)
        {
            if (chkPlcChanged.Checked)
            {
                windLDROptionsData.IsPLCChange= true;
            }
            else
            {
                windLDROptionsData.IsPLCChange = false;
            }
        }

        /// <summary>
        /// Copies chkOpenedUploaded.Checked into IsProjectOpenedUploaded on every click.
        /// </summary>
        private void chkOpenedUploaded_Click(System.Object sender, System.EventArgs e)
        {
            if (chkOpenedUploaded.Checked)
            {
                windLDROptionsData.IsProjectOpenedUploaded= true;
            }
            else
            {
                windLDROptionsData.IsProjectOpenedUploaded = false;
            }
        }
       private void lblGeneralTopOptions_Click(object sender, EventArgs e)
        {

        }
    }
}
