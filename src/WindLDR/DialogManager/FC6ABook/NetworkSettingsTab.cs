/*
 * Copies the settings of one of two network ports between a FAS_FC6A_Book object and the inherited
 * controls. SetData and GetData use the Network fields, and SetData2 and GetData2 use the Network2
 * fields, all through the same controls. A caller loads the tab with a SetData method and later
 * reads it back with the matching GetData method, since reading with the other one would move one
 * port's values into the other port's fields. Each mode byte maps 1 to Auto, 2 to the DR box and
 * any other value to Manual. Bit 0 of the option byte drives one check box.
 */
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WLRNV4CommonDialog.Controls.TagControlLib;
using System.Windows.Forms;

namespace WindLDR.DialogManager.FC6ABook
{
    class NetworkSettingsTab : UctrlNetworkSettings
    {
        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="objFAS">The obj FAS.</param>
        /// <returns></returns>
        public bool SetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book objFAS)
        {
            // DHCP Ip Settings
            if (objFAS.NetworkDhcpIp == (byte)1)
            {
                // A NetworkDhcpIp of 1 selects automatic addressing and 2 selects the DR box. 0
                // and every other value fall to manual, so a stored 3 comes back from GetData as
                // 0.
                this.chkIpAddressAuto.Checked = true;
            }
            else if (objFAS.NetworkDhcpIp == (byte)2)
            {
                this.chkIpAddressDR.Checked = true;
            }
            else
            {
                this.chkIpAddressManual.Checked = true;
            }
            // The IP address is written into its control whatever mode was chosen above, so a
            // stored manual address is loaded even when Auto is selected.
            this.txtIPAddress.SetAddressBytes(objFAS.NetworkIpAddress);
            
            // Subnet Mask
            this.txtSubnetMask.SetAddressBytes(objFAS.NetworkSubnetMask);

            // Default gateway
            this.txtDefaultGateway.SetAddressBytes(objFAS.NetworkDefaultGateway);

            // DHCP Settings for DNS
            if (objFAS.NetworkDhcpDns == (byte)1)
            {
                // The DNS mode uses the same mapping as the IP mode: 1 is auto, 2 is DR, and
                // anything else is manual.
                this.chkDnsAuto.Checked = true;
            }
            else if (objFAS.NetworkDhcpDns == (byte)2)
            {
                this.chkDnsDR.Checked = true;
            }
            else
            {
                this.chkDnsManual.Checked = true;
            }

            // Both DNS addresses are loaded regardless of the DNS mode, in the same way as the IP
            // address.
            this.txtPrimaryDns.SetAddressBytes(objFAS.NetworkPrimaryDns);
            this.txtSecondaryDns.SetAddressBytes(objFAS.NetworkSecondaryDns);

            // Check the network option server in the unit setup
            if ((objFAS.NetworkOption & 0x01) == 1)
            {
                // Only bit 0 of NetworkOption is tested. A value of 0x03 checks the box, 0x02
                // clears it, and the higher bits are not shown on this tab.
                chkUseNetworkOption_D8303_D8630.Checked = true;
            }
            else
            {
                chkUseNetworkOption_D8303_D8630.Checked = false;
            }

            return (true);
        }

        /// <summary>
        /// Uses the same mapping as SetData but reads the Network2 fields. Because it fills the
        /// same controls, whichever of SetData and SetData2 runs last decides what the tab shows.
        /// </summary>
        public bool SetData2(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book objFAS)
        {
            // DHCP Ip Settings
            if (objFAS.Network2DhcpIp == (byte)1)
            {
                this.chkIpAddressAuto.Checked = true;
            }
            else if (objFAS.Network2DhcpIp == (byte)2)
            {
                this.chkIpAddressDR.Checked = true;
            }
            else
            {
                this.chkIpAddressManual.Checked = true;
            }
            this.txtIPAddress.SetAddressBytes(objFAS.Network2IpAddress);

            // Subnet Mask
            this.txtSubnetMask.SetAddressBytes(objFAS.Network2SubnetMask);

            // Default gateway
            this.txtDefaultGateway.SetAddressBytes(objFAS.Network2DefaultGateway);

            // DHCP Settings for DNS
            if (objFAS.Network2DhcpDns == (byte)1)
            {
                this.chkDnsAuto.Checked = true;
            }
            else if (objFAS.Network2DhcpDns == (byte)2)
            {
                this.chkDnsDR.Checked = true;
            }
            else
            {
                this.chkDnsManual.Checked = true;
            }

            this.txtPrimaryDns.SetAddressBytes(objFAS.Network2PrimaryDns);
            this.txtSecondaryDns.SetAddressBytes(objFAS.Network2SecondaryDns);

            // Check the network option server in the unit setup
            if ((objFAS.Network2Option & 0x01) == 1)
            {
                chkUseNetworkOption_D8303_D8630.Checked = true;
            }
            else
            {
                chkUseNetworkOption_D8303_D8630.Checked = false;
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
            // DHCP Ip Settings
            if (chkIpAddressManual.Checked)
            {
                // Manual is tested before Auto, so the stored code is 0 for manual, 1 for auto,
                // and 2 whenever neither of those two boxes is checked.
                objFAS.NetworkDhcpIp = 0;
            }
            else if (chkIpAddressAuto.Checked)
            {
                objFAS.NetworkDhcpIp = 1;
            }
            else
            {
                objFAS.NetworkDhcpIp = 2;
            }

            // Ip Address
            objFAS.NetworkIpAddress = this.txtIPAddress.GetAddressBytes();

            // Mask
            objFAS.NetworkSubnetMask = this.txtSubnetMask.GetAddressBytes();

            // Gateway
            objFAS.NetworkDefaultGateway = this.txtDefaultGateway.GetAddressBytes();

            // The DNS mode uses the same priority: manual is 0, auto is 1, and otherwise 2.
            if (chkDnsManual.Checked)
            {
                objFAS.NetworkDhcpDns = 0;
            }
            else if (chkDnsAuto.Checked)
            {
                objFAS.NetworkDhcpDns = 1;
            }
            else
            {
                objFAS.NetworkDhcpDns = 2;
            }

            // Dns
            objFAS.NetworkPrimaryDns = this.txtPrimaryDns.GetAddressBytes();
            objFAS.NetworkSecondaryDns = this.txtSecondaryDns.GetAddressBytes();

            // Network option server
            if (chkUseNetworkOption_D8303_D8630.Checked)
            {
                // Only bit 0 is changed: OR sets it and AND with 0xFE clears it. An option byte of
                // 0x06 becomes 0x07 when checked and stays 0x06 when unchecked, so bits stored by
                // other code are kept.
                objFAS.NetworkOption |= (byte)0x01;
            }
            else
            {
                objFAS.NetworkOption &= (byte)0xFE;
            }

            return (true);
        }

        /// <summary>
        /// Writes the same controls into the Network2 fields, so it should follow a load by
        /// SetData2 and not by SetData.
        /// </summary>
        public bool GetData2(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book objFAS)
        {
            // DHCP Ip Settings
            if (chkIpAddressManual.Checked)
            {
                objFAS.Network2DhcpIp = 0;
            }
            else if (chkIpAddressAuto.Checked)
            {
                objFAS.Network2DhcpIp = 1;
            }
            else
            {
                objFAS.Network2DhcpIp = 2;
            }

            // Ip Address
            objFAS.Network2IpAddress = this.txtIPAddress.GetAddressBytes();

            // Mask
            objFAS.Network2SubnetMask = this.txtSubnetMask.GetAddressBytes();

            // Gateway
            objFAS.Network2DefaultGateway = this.txtDefaultGateway.GetAddressBytes();

            if (chkDnsManual.Checked)
            {
                objFAS.Network2DhcpDns = 0;
            }
            else if (chkDnsAuto.Checked)
            {
                objFAS.Network2DhcpDns = 1;
            }
            else
            {
                objFAS.Network2DhcpDns = 2;
            }

            // Dns
            objFAS.Network2PrimaryDns = this.txtPrimaryDns.GetAddressBytes();
            objFAS.Network2SecondaryDns = this.txtSecondaryDns.GetAddressBytes();

            // Network option server
            if (chkUseNetworkOption_D8303_D8630.Checked)
            {
                // As in GetData, bits 1 to 7 of Network2Option are kept and only bit 0 follows the
                // check box.
                objFAS.Network2Option |= (byte)0x01;
            }
            else
            {
                objFAS.Network2Option &= (byte)0xFE;
            }

            return (true);
        }
    }
}
