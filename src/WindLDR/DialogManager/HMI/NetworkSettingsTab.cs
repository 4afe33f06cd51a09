/*
 * Copies IP, subnet, gateway and DNS settings between an FAS_FC6A object and the controls of
 * UctrlNetworkSettings. IsOpenedFromHMIModule picks one of two parallel field sets: the plain
 * Network fields or the ForHMIModule fields. SetData and GetData both test this flag, so a load
 * and a save on the same object use the same set. Both sets share the mode codes 0 for manual, 1
 * for automatic and 2 for the DR option. The private loaders and savers mirror each other step for
 * step.
 */
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager.HMI
{
    /// <summary>Represents Setting UI's Network tab.</summary>
    internal class NetworkSettingsTab : UctrlNetworkSettings
    {
        #region - Public Methods -

        /// <summary>Loads Setting.</summary>
        /// <param name="objFAS">FCO including 'SettingValue'.</param>
        /// <returns>True if successfully job has done, Otherwise false.</returns>
        public bool SetData(FAS_FC6A objFAS)
        {
            if (objFAS.IsOpenedFromHMIModule)
            {
                this.SetNetworkSettingsForHMIModule(objFAS);
            }
            else
            {
                this.SetNetworkSettings(objFAS);
            }
            
            return true;
        }

        #region - Private Methods -

        /// <summary>
        /// Any code other than 1 or 2 selects the manual button, so both 0 and unknown values load
        /// as manual.
        /// </summary>
        private void SetNetworkSettings(FAS_FC6A objFAS)
        {
            if (objFAS.NetworkDhcpIp == 1)
            {
                this.chkIpAddressAuto.Checked = true;
            }
            else if (objFAS.NetworkDhcpIp == 2)
            {
                this.chkIpAddressDR.Checked = true;
            }
            else
            {
                this.chkIpAddressManual.Checked = true;
            }
            // Addresses are loaded in every mode, not only in manual, so the boxes always show
            // what is stored.
            this.txtIPAddress.SetAddressBytes(objFAS.NetworkIpAddress);
            this.txtSubnetMask.SetAddressBytes(objFAS.NetworkSubnetMask);
            this.txtDefaultGateway.SetAddressBytes(objFAS.NetworkDefaultGateway);

            // DNS mode uses the same decoding as the IP mode but is independent of it. Example:
            // automatic IP together with manual DNS.
            if (objFAS.NetworkDhcpDns == 1)
            {
                this.chkDnsAuto.Checked = true;
            }
            else if (objFAS.NetworkDhcpDns == 2)
            {
                this.chkDnsDR.Checked = true;
            }
            else
            {
                this.chkDnsManual.Checked = true;
            }
            this.txtPrimaryDns.SetAddressBytes(objFAS.NetworkPrimaryDns);
            this.txtSecondaryDns.SetAddressBytes(objFAS.NetworkSecondaryDns);
        }
        
        /// <summary>
        /// Same decoding as SetNetworkSettings, but it reads the HMI module fields instead.
        /// </summary>
        private void SetNetworkSettingsForHMIModule(FAS_FC6A objFAS)
        {
            if (objFAS.NetworkDhcpIpForHMIModule == 1)
            {
                this.chkIpAddressAuto.Checked = true;
            }
            else if (objFAS.NetworkDhcpIpForHMIModule == 2)
            {
                this.chkIpAddressDR.Checked = true;
            }
            else
            {
                this.chkIpAddressManual.Checked = true;
            }
            this.txtIPAddress.SetAddressBytes(objFAS.NetworkIpAddressForHMIModule);
            this.txtSubnetMask.SetAddressBytes(objFAS.NetworkSubnetMaskForHMIModule);
            this.txtDefaultGateway.SetAddressBytes(objFAS.NetworkDefaultGatewayForHMIModule);

            if (objFAS.NetworkDhcpDnsForHMIModule == 1)
            {
                this.chkDnsAuto.Checked = true;
            }
            else if (objFAS.NetworkDhcpDnsForHMIModule == 2)
            {
                this.chkDnsDR.Checked = true;

            }
            else
            {
                this.chkDnsManual.Checked = true;
            }
            this.txtPrimaryDns.SetAddressBytes(objFAS.NetworkPrimaryDnsForHMIModule);
            this.txtSecondaryDns.SetAddressBytes(objFAS.NetworkSecondaryDnsForHMIModule);
        }

        #endregion

        /// <summary>Stores Setting.</summary>
        /// <param name="objFAS">objFAS.</param>
        /// <returns>True if successfully get the data, otherwise false.</returns>
        public bool GetData(FAS_FC6A objFAS)
        {
            // This must test the same flag SetData used; otherwise the edited values would land in
            // the other field set.
            if (objFAS.IsOpenedFromHMIModule)
            {
                this.GetNetworkSettingsForHMIModule(objFAS);
            }
            else
            {
                this.GetNetworkSettings(objFAS);
            }

            return true;
        }

        #region - Private Methods -

        /// <summary>
        /// Buttons are tested manual first, then automatic. If neither is checked, code 2 is
        /// stored, which is the DR option's code.
        /// </summary>
        private void GetNetworkSettings(FAS_FC6A objFAS)
        {
            if (this.chkIpAddressManual.Checked)
            {
                objFAS.NetworkDhcpIp = 0;
            }
            else if (this.chkIpAddressAuto.Checked)
            {
                objFAS.NetworkDhcpIp = 1;
            }
            else
            {
                objFAS.NetworkDhcpIp = 2;
            }
            // Addresses are written in every mode, so values typed under manual stay stored when
            // automatic or DR is chosen.
            objFAS.NetworkIpAddress = this.txtIPAddress.GetAddressBytes();

            objFAS.NetworkSubnetMask = this.txtSubnetMask.GetAddressBytes();

            objFAS.NetworkDefaultGateway = this.txtDefaultGateway.GetAddressBytes();

            // DNS mode is saved with the same manual, automatic, then DR order of tests as the IP
            // mode.
            if (this.chkDnsManual.Checked)
            {
                objFAS.NetworkDhcpDns = 0;
            }
            else if (this.chkDnsAuto.Checked)
            {
                objFAS.NetworkDhcpDns = 1;
            }
            else
            {
                objFAS.NetworkDhcpDns = 2;
            }
            objFAS.NetworkPrimaryDns = this.txtPrimaryDns.GetAddressBytes();

            objFAS.NetworkSecondaryDns = this.txtSecondaryDns.GetAddressBytes();
        }
        
        /// <summary>
        /// Mirrors GetNetworkSettings but writes the HMI module fields, using the same 0/1/2 codes
        /// and the same test order.
        /// </summary>
        private void GetNetworkSettingsForHMIModule(FAS_FC6A objFAS)
        {
            if (this.chkIpAddressManual.Checked)
            {
                objFAS.NetworkDhcpIpForHMIModule = 0;
            }
            else if (this.chkIpAddressAuto.Checked)
            {
                objFAS.NetworkDhcpIpForHMIModule = 1;
            }
            else
            {
                objFAS.NetworkDhcpIpForHMIModule = 2;
            }
            objFAS.NetworkIpAddressForHMIModule = this.txtIPAddress.GetAddressBytes();

            objFAS.NetworkSubnetMaskForHMIModule = this.txtSubnetMask.GetAddressBytes();

            objFAS.NetworkDefaultGatewayForHMIModule = this.txtDefaultGateway.GetAddressBytes();

            if (this.chkDnsManual.Checked)
            {
                objFAS.NetworkDhcpDnsForHMIModule = 0;
            }
            else if (this.chkDnsAuto.Checked)
            {
                objFAS.NetworkDhcpDnsForHMIModule = 1;
            }
            else
            {
                objFAS.NetworkDhcpDnsForHMIModule = 2;
            }

            objFAS.NetworkPrimaryDnsForHMIModule = this.txtPrimaryDns.GetAddressBytes();

            objFAS.NetworkSecondaryDnsForHMIModule = this.txtSecondaryDns.GetAddressBytes();
        }


        #endregion

        #endregion
    }
}
