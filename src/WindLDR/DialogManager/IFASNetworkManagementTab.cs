/*
 * Exposes, as get-only properties, the controls of a network management tab. The first group is
 * SNTP clock adjustment: an enable CheckBoxItem, label and input pairs for server name and port,
 * and combo boxes for adjustment date, time and timezone. Next come two CheckBoxX controls, each
 * paired with an input: an IPAddressControl for an address and a TextBoxX for a host name. Last
 * are CheckBoxItems for auto acquisition, cycle and power-on, with a cycle combo box.
 */
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using WLRNV4CommonDialog.Controls.IPAddressControlLib;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface is used to define all the control objects 
    /// crossing of the control when the implementing class is shared between 
    /// different implements
    /// </summary>
    public interface IFASNetworkManagementTab
    {
        CheckBoxItem ChkEnableSntpAdjustment
        {
            get;
        }
        LabelX LblSntpServerName
        {
            get;
        }
        LabelX LblSNTPServerPort
        {
            get;
        }
        /// <summary>
        /// An IntegerInput, so the port is entered as an integer rather than free text.
        /// </summary>
        IntegerInput NudSNTPServerPort
        {
            get;
        }
        TextBoxX TxtSntpServerName
        {
            get;
        }
        LabelX LblSntpAutoAdjustment
        {
            get;
        }
        ComboBoxEx CmbSntpAdjustDate
        {
            get;
        }
        LabelX LblSntpAutoAdjustmentAt
        {
            get;
        }
        ComboBoxEx CmbSntpAdjustTime
        {
            get;
        }
        LabelX LblSntpTimezone 
        {
            get;
        }
        ComboBoxEx CmbSntpTimezone
        {
            get;
        }
        /// <summary>
        /// This is a CheckBoxX, while the SNTP enable flag above is a CheckBoxItem, so the two need
        /// different handling.
        /// </summary>
        CheckBoxX ChkIpAddress 
        {
            get;
        }
        /// <summary>
        /// Despite the Txt prefix, this is an IPAddressControl from the WLRNV4CommonDialog library,
        /// not a text box.
        /// </summary>
        IPAddressControl TxtIPAddressManagment
        {
            get;
        }
        CheckBoxX ChkHostName 
        {
            get;
        }
        TextBoxX TxtHostName
        {
            get;
        }
        CheckBoxItem ChkAutoAcqusition
        {
            get;
        }
        /// <summary>
        /// ChkCycle and ChkPowerOn are separate CheckBoxItems, and nothing in this interface ties
        /// either one to CmbCycle.
        /// </summary>
        CheckBoxItem ChkCycle
        {
            get;
        }
        CheckBoxItem ChkPowerOn
        {
            get;
        }
        ComboBoxEx CmbCycle
        {
            get;
        }        
    }
}
