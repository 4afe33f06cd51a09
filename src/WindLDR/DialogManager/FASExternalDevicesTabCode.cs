/*
 * Adjusts the external-devices tab of a dialog reached through IFASExternalDevicesTab to fit the
 * PLC type currently held in GlobalFunctions. SetExternalDevicesTab picks settings for each group
 * of PLC models: whether the clock cartridge container shows and whether the AS-Interface master
 * checkbox is enabled. It then calls the two Show helpers, which show or hide whole groups of
 * memory cartridge and AS-Interface controls. The clock checkbox handler keeps the clock
 * adjustment label and numeric box enabled only while the checkbox is checked.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.TagManager;
using DevComponents.DotNetBar;
using WindLDR.TagManager;
using WindLDR.UserControls;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
namespace WindLDR.DialogManager
{
    public class FASExternalDevicesTabCode
    {
        /// <summary>
        /// Dialog view passed in through the constructor; every member of this class reaches the
        /// controls only through it.
        /// </summary>
        private IFASExternalDevicesTab fasDialog;
        /// <summary>
        /// this is the build in FAS
        /// </summary>
        /// <param name="objDialog"></param>
        public FASExternalDevicesTabCode(IFASExternalDevicesTab objDialog)
        {
            fasDialog = objDialog;
        }
        /// <summary>
        ///  enables and disables clock based on check box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void chkEnableClock_CheckedChanged(object sender, EventArgs e)
        {
            // Both adjustment controls follow the checkbox state, so unchecking it greys them out
            // while NudClockAdjustment keeps its value.
            fasDialog.LblAdjustmentValue.Enabled = fasDialog.ChkEnableClock.Checked;
            fasDialog.NudClockAdjustment.Enabled = fasDialog.ChkEnableClock.Checked;
        }

        public void SetExternalDevicesTab()
        {
            var plcType = GlobalFunctions.PLCType;
            // The switch has no default branch, so a PLC type not listed here leaves every control
            // in whatever state it already had.
            switch (plcType)
            {
                // Pico10 is the only listed group that hides the memory cartridge download
                // controls.
                case EnumPLCTypes.Pico10:
                    fasDialog.UseClockCartridgeContainer.Visible = false;
                    // The Pico10, Spectra and Nano 32 groups never call ShowASInterfaceControls,
                    // so only the checkbox's Enabled flag is set and its visibility is left as it
                    // was.
                    fasDialog.ChkASInterfaceMaster.Enabled = false;
                    ShowMemoryCartridgeDownloadControls(false);
                    break;

                case EnumPLCTypes.Spectra16:
                case EnumPLCTypes.Spectra20:
                case EnumPLCTypes.Spectra24:
                    fasDialog.UseClockCartridgeContainer.Visible = false;
                    fasDialog.ChkASInterfaceMaster.Enabled = false;
                    ShowMemoryCartridgeDownloadControls(true);

                    break;
                case EnumPLCTypes.NanoAT32:
                case EnumPLCTypes.NanoT32:
                    fasDialog.UseClockCartridgeContainer.Visible = false;
                    fasDialog.ChkASInterfaceMaster.Enabled = true;
                    ShowMemoryCartridgeDownloadControls(true);

                    break;
                // The 48 group shows the AS-Interface controls but leaves the master checkbox
                // disabled, so it is visible yet cannot be changed.
                case EnumPLCTypes.nanoAT48:
                case EnumPLCTypes.nanoT48:
                    fasDialog.UseClockCartridgeContainer.Visible = true;
                    fasDialog.ChkASInterfaceMaster.Enabled = false;
                    ShowMemoryCartridgeDownloadControls(true);
                    ShowASInterfaceControls(true);
                    break;
                case EnumPLCTypes.intelliAT64:
                case EnumPLCTypes.intelliAT65:
                case EnumPLCTypes.NanoT64:
                case EnumPLCTypes.NanoT65:
                    fasDialog.UseClockCartridgeContainer.Visible = true;
                    fasDialog.ChkASInterfaceMaster.Enabled = true;
                    ShowMemoryCartridgeDownloadControls(true);
                    // Within this group only NanoT65 hides the AS-Interface section; the other
                    // three show it with the master checkbox enabled.
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.NanoT65))
                        ShowASInterfaceControls(false);
                    else
                        ShowASInterfaceControls(true);
                    break;
            }
        }

        /// <summary>
        /// Shows or hides the header, the download checkbox, its two containers and the padding
        /// label together, so the section never appears only in part.
        /// </summary>
        public void ShowMemoryCartridgeDownloadControls(bool visible)
        {
            fasDialog.LblMemoryCartridgeHeader.Visible = visible;
            fasDialog.ChkDownload.Visible = visible;
            fasDialog.ChkDownloadContainer.Visible = visible;
            fasDialog.ChkDownloadContainerMain.Visible = visible;
            fasDialog.LblDownloadPadding.Visible = visible;
        }

        public void ShowASInterfaceControls(bool visible)
        {
            fasDialog.ChkASInterfaceMaster.Visible = visible;
            fasDialog.ItemContainerASInterfaceMaster.Visible = visible;
            fasDialog.LblASInterfaceHeader.Visible = visible;
        }
    }
}
