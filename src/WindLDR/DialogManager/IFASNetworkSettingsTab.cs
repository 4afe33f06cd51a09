/*
 * Exposes, as get-only properties, the controls for IP address and DNS settings. Each setting has
 * three CheckBoxItems, Auto, DR and Manual, followed by label and IPAddressControl pairs for its
 * values. The IP group holds an address, subnet mask and default gateway. The DNS group holds
 * primary and secondary servers.
 */
using DevComponents.DotNetBar;
using WLRNV4CommonDialog.Controls.IPAddressControlLib;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface is used to define all the control objects to avoid
    /// crossing of the control, when the implementing class is shared between
    /// different implements
    /// </summary>
    public interface IFASNetworkSettingsTab
    {
        /// <summary>
        /// These three IP-source checkboxes are independent properties, and the interface does not
        /// make them mutually exclusive.
        /// </summary>
        CheckBoxItem ChkIpAddressAuto
        {
            get;
        }
        CheckBoxItem ChkIpAddressDR
        {
            get;
        }
        CheckBoxItem ChkIpAddressManual
        {
            get;
        }
        LabelX LblIpAddress
        {
            get;
        }
        /// <summary>
        /// This is an IPAddressControl, not a text box, despite its Txt prefix.
        /// </summary>
        IPAddressControl TxtIPAddress
        {
            get;
        }
        LabelX LblSubnetMask
        {
            get;
        }
        IPAddressControl TxtSubnetMask
        {
            get;
        }
        LabelX LblDefaultGateway
        {
            get;
        }
        IPAddressControl TxtDefaultGateway
        {
            get;
        }
        /// <summary>
        /// The DNS source is chosen with the same three-checkbox Auto, DR and Manual layout as the
        /// IP address group.
        /// </summary>
        CheckBoxItem ChkDnsAuto
        {
            get;
        }
        CheckBoxItem ChkDnsDR
        {
            get;
        }
        CheckBoxItem ChkDnsManual
        {
            get;
        }
        LabelX LblPrimaryDns
        {
            get;
        }
        IPAddressControl TxtPrimaryDns
        {
            get;
        }
        LabelX LblSecondaryDns
        {
            get;
        }
        IPAddressControl TxtSecondaryDns
        {
            get;
        }
    }
}
