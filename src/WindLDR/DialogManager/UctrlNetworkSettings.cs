/*
 * A user control for editing network settings: where the IP address comes from, where the DNS
 * servers come from, and one option checkbox. Each of the three IP radios runs
 * chkIpAddress_CheckedChanged, which enables the address fields only for the manual choice and
 * forces the DNS radio to the matching choice. The DNS radios and the option checkbox run
 * chkDns_CheckedChanged, which enables the DNS fields only when manual DNS is checked. Public
 * methods let a host hide the title, drop the panel colors, choose which register the option text
 * names, or hide the option group.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WLRNV4CommonDialog;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    public partial class UctrlNetworkSettings : UserControl
    {
        public UctrlNetworkSettings()
        {
            InitializeComponent();
        }

        #region Public Function 隱藏或顯示 Function

        /// <summary>
        /// 隱藏標題
        /// </summary>
        public void HideTitle()
        {
            itemContainer1.Visible = false;
            labelItem9.Visible = false;
        }

        /// <summary>
        /// 取消邊框
        /// </summary>
        public void BorderOff()
        {
            // Both gradient colors and the border color become transparent, so the panel loses its
            // blue background and frame, while the border side flags keep their designed values.
            tabControlPanel1.Style.BackColor1.Color = Color.Transparent;
            tabControlPanel1.Style.BackColor2.Color = Color.Transparent;
            tabControlPanel1.Style.BorderColor.Color = Color.Transparent;
        }

        /// <summary>
        /// 選項文字切換為 D8303
        /// </summary>
        public void SelectEnalbeD8303()
        {
            // Only the caption changes; the checkbox's checked state and its handler stay as they
            // were.
            chkUseNetworkOption_D8303_D8630.Text = XMLResourceManager.Default.GetMLString("ENABLE_D8303", "Enable D8303 (IP Settings /DNS Settings switching)");
        }

        /// <summary>
        /// 選項文字切換為 D8630
        /// </summary>
        public void SelectEnableD8630()
        {
            chkUseNetworkOption_D8303_D8630.Text = XMLResourceManager.Default.GetMLString("ENABLE_D8630", "Enable D8630 (IP Settings /DNS Settings switching)");
        }

        /// <summary>
        /// 隱藏Network Option群組
        /// </summary>
        public void HideD8303AndD8630()
        {
            // Hides the heading and the checkbox, but the container item stays in the panel's item
            // list.
            lblNetworkOptionGroup.Visible = chkUseNetworkOption_D8303_D8630.Visible = false;
        }

        #endregion

        #region private function

        private void UctrlNetworkSettings_Load(object sender, EventArgs e)
        {
            // 配合ML的文字調整位置
            txtIPAddress.Location = new Point(txtIPAddress.Location.X, lblIpAddress.Location.Y);
            // Each field keeps its X and takes its label's Y, so the two stay on one row even if
            // localized text moves the label.
            txtSubnetMask.Location = new Point(txtSubnetMask.Location.X, lblSubnetMask.Location.Y);
            txtDefaultGateway.Location = new Point(txtDefaultGateway.Location.X, lblDefaultGateway.Location.Y);
            txtPrimaryDns.Location = new Point(txtPrimaryDns.Location.X, lblPrimaryDns.Location.Y);
            txtSecondaryDns.Location = new Point(txtSecondaryDns.Location.X, lblSecondaryDns.Location.Y);
        }


        /// <summary>
        /// IP Address勾選事件
        /// </summary>
        private void chkIpAddress_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            lblIpAddress.Enabled = txtIPAddress.Enabled = chkIpAddressManual.Checked;
            lblSubnetMask.Enabled = txtSubnetMask.Enabled = chkIpAddressManual.Checked;
            lblDefaultGateway.Enabled = txtDefaultGateway.Enabled = chkIpAddressManual.Checked;

            #region IP 與 Dns 的 Index 相對應
            // The DNS choice follows the IP choice: DR gives DR DNS, manual gives manual DNS,
            // anything else gives automatic DNS, and only the matching DNS radio stays enabled.
            if (chkIpAddressDR.Checked)
            {
                chkDnsAuto.Enabled = false;
                chkDnsDR.Enabled = true;
                chkDnsManual.Enabled = false;

                chkDnsDR.Checked = true;
            }
            else if (chkIpAddressManual.Checked)
            {
                chkDnsAuto.Enabled = false;
                chkDnsDR.Enabled = false;
                chkDnsManual.Enabled = true;

                chkDnsManual.Checked = true;
            }
            else
            {
                // This branch also covers the case where no IP radio is checked.
                chkDnsAuto.Enabled = true;
                chkDnsAuto.Checked = true;

                chkDnsDR.Enabled = false;
                chkDnsManual.Enabled = false;
            }
            #endregion

        }

        /// <summary>
        /// DNS勾選事件
        /// </summary>
        private void chkDns_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            // The option checkbox also runs this handler; it only reapplies the state taken from
            // chkDnsManual.
            lblPrimaryDns.Enabled = txtPrimaryDns.Enabled = chkDnsManual.Checked;
            lblSecondaryDns.Enabled = txtSecondaryDns.Enabled = chkDnsManual.Checked;
        }

        #endregion
    }
}
