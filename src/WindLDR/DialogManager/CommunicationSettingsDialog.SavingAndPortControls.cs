/*
 * Copies the settings shown in the dialog's serial, USB and Ethernet controls into
 * GlobalObjects.CommSettings, and keeps those controls consistent as options are toggled. Each
 * Save method sets the connection type and copies control values; USB writes into the same
 * SerialComm object as serial and is told apart only by IsUSBCdcUsed. The Update and Initialize
 * methods enable, disable or force controls when pass-through, Bluetooth or Modbus TCP maintenance
 * changes, and restore packet sizes and delays from the privious* fields. The ValueChanged
 * handlers fill those fields, one slot per mode, and pick the slot from the pass-through checkbox
 * as it stands when the value changes. The network adapter methods fill, select and widen the
 * adapter drop-down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.PLCCommunication;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.INIFileHandler;
using System.Collections.Generic;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using CommonInterfaces;
using CommonClasses;
using System.Net.Sockets;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.DialogManager;

namespace WindLDR.DialogManager
{
    public partial class CommunicationSettingsDialog : Form
	{
        /// <summary>
        /// Save the serial communication data
        /// </summary>
        private void SaveSerialComData()
        {
            // Each of these holds the selected combo text; the numeric part is cut from its front
            // before conversion.
            string baudRate = string.Empty;
            string dataBits = string.Empty;
            string stopBits = string.Empty;

            //Setting enum for connection type
            GlobalObjects.CommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Serial;

            //Setting IsUSBCdcUsed to false as the connection is via Serial cable.
            GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = false;

            // A serial port must be selected here, because SelectedItem is dereferenced without a
            // null check.
            GlobalObjects.CommSettings.SerialComm.COMPort = cmbSerialPort.SelectedItem.ToString();

            GlobalObjects.CommSettings.SerialComm.DeviceNumber = nudDeviceNumber.Value;

            baudRate = cmbBaudRate.SelectedItem.ToString();
            // The baud rate item text must contain "bps", e.g. "9600bps" gives Substring(0, 4) =
            // "9600", stored as 9600; without "bps" IndexOf returns -1 and Substring throws.
            GlobalObjects.CommSettings.SerialComm.BaudRate = Convert.ToInt32(baudRate.Substring(0,baudRate.IndexOf("bps")));

            dataBits = cmbDataBits.SelectedItem.ToString();
            // The number is taken up to the first space, e.g. "8 bits" gives "8"; an item with no
            // space makes IndexOf return -1 and Substring throw.
            GlobalObjects.CommSettings.SerialComm.DataBits = Convert.ToInt32(dataBits.Substring(0, dataBits.IndexOf(" ")));

            // The combo index maps to parity by position: 0 None, 1 Even, 2 Odd; any other index
            // leaves the previously stored parity unchanged.
            switch (cmbParity.SelectedIndex)
            {
                case 0:
                    GlobalObjects.CommSettings.SerialComm.ParitySelected = CommunicationSettings.Parity.None;
                    break;

                case 1:
                    GlobalObjects.CommSettings.SerialComm.ParitySelected = CommunicationSettings.Parity.Even;
                    break;

                case 2:
                    GlobalObjects.CommSettings.SerialComm.ParitySelected = CommunicationSettings.Parity.Odd;
                    break;
            }

            stopBits = cmbStopBits.SelectedItem.ToString();
            // Parsed like the data bits: the text before the first space becomes the stop bit
            // count.
            GlobalObjects.CommSettings.SerialComm.StopBits = Convert.ToInt32(stopBits.Substring(0, stopBits.IndexOf(" ")));

            GlobalObjects.CommSettings.SerialComm.TimeOut = this.nudSerialTimeout.Value;

            GlobalObjects.CommSettings.SerialComm.Retry = this.nudSerialRetry.Value;

            // Only two network modes exist, so anything other than the 1:1 radio is saved as 1:N.
            GlobalObjects.CommSettings.SerialComm.NetworkSelected = radioOneToOne.Checked ? CommunicationSettings.NetWork.OneToOne : CommunicationSettings.NetWork.OneToN;

            GlobalObjects.CommSettings.SerialComm.IsBluetooth = chkUseBluetoothSerial.Checked;

            GlobalObjects.CommSettings.SerialComm.IsPassthrough = chkUseHG2GPathThroughSerial.Checked;

            // Pass-through and normal serial keep separate packet size and delay fields, so saving
            // in one mode never overwrites the values kept for the other.
            if (chkUseHG2GPathThroughSerial.Checked)
            {
                // The control holds a count of units; the stored size is that count times
                // maxPacketDataSize, e.g. a control value of 2 stores twice maxPacketDataSize.
                GlobalObjects.CommSettings.SerialComm.PacketSize = nudMaxDataSize.Value * maxPacketDataSize;

                ushort packetDelay = (ushort)GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets;

                // The delay comes from the control text; if it does not parse as a ushort (empty,
                // negative, above 65535) the stored pass-through delay is left as it was.
                if (ushort.TryParse(nudTimeDelayBetweenPackets.Text, out packetDelay))
                {
                    GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets = packetDelay;
                }
            }
            else
            {
                GlobalObjects.CommSettings.SerialComm.PacketSizeNormal = nudMaxDataSize.Value * maxPacketDataSize;

                ushort packetDelay = (ushort)GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;

                // Same text parse as the pass-through branch, but it writes the normal-mode delay
                // field.
                if (ushort.TryParse(nudTimeDelayBetweenPackets.Text, out packetDelay))
                {
                    GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal = packetDelay;
                }
            }

            // Narrowed to ushort, so the control's range must stay within 0 to 65535 for the value
            // to be stored unchanged.
            GlobalObjects.CommSettings.SerialComm.DelayBetweenCommunication =
                (ushort)nudSerialDelayBetweenCommunication.Value;

        }

        /// <summary>
        /// Save the Ethernet communication data
        /// </summary>
        private void SaveEthernateData()
        {
            // Marks Ethernet as the active connection; the serial settings stored earlier are
            // kept, not cleared.
            GlobalObjects.CommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;

            GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress = txtIPAddress.Text;

            // In pass-through mode UpdateControlsForEthernet fills the port control with the
            // PLC-type pass-through port, so saving it then would overwrite the user's normal
            // port; it is stored only when pass-through is off.
            if (!chkUseHG2GPathThroughEthernet.Checked)
            {
                GlobalObjects.CommSettings.EthernetComm.Port = nudEthernetPortNumber.Value;
            }

            GlobalObjects.CommSettings.EthernetComm.TimeOut = this.nudEthernetTimeOut.Value;

            GlobalObjects.CommSettings.EthernetComm.Retry = this.nudEthernetRetry.Value;

            // As with serial, pass-through and normal Ethernet each have their own packet size and
            // delay fields.
            if (chkUseHG2GPathThroughEthernet.Checked)
            {
                GlobalObjects.CommSettings.EthernetComm.PacketSizePassthru = nudPacketSize.Value;

                GlobalObjects.CommSettings.EthernetComm.PacketDelayPassthru = nudPacketDelay.Value;
            }
            else
            {
                GlobalObjects.CommSettings.EthernetComm.PacketSize = nudPacketSize.Value;

                GlobalObjects.CommSettings.EthernetComm.PacketDelay = nudPacketDelay.Value;
            }

            GlobalObjects.CommSettings.EthernetComm.IsPassthrough = chkUseHG2GPathThroughEthernet.Checked;

            GlobalObjects.CommSettings.EthernetComm.NetworkSelected = rdbEthernetOneToOne.Checked ? CommunicationSettings.NetWork.OneToOne : CommunicationSettings.NetWork.OneToN;

            GlobalObjects.CommSettings.EthernetComm.DeviceNumber = nudEthernetDeviceNumber.Value;

            GlobalObjects.CommSettings.EthernetComm.DelayBetweenCommunication =
                (ushort)nudEtherDelayBetweenCommunication.Value;

            GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP = chkUseMaintenanceCommunicationOverModbusTCP.Checked;
        }
		/// <summary>
		/// Function to save USB data
		/// </summary>
		private void SaveUSBData()
		{

            //Setting enum for connection type 
            GlobalObjects.CommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Serial;

            //Setting IsUSBCdcUSed to true as the connection is via USB
            GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = true;

            // USB shares the SerialComm settings, so timeout, retry, device number and packet
            // values here replace those saved by SaveSerialComData; COM port and framing are left
            // untouched.
            GlobalObjects.CommSettings.SerialComm.TimeOut = this.nudUSBTimeOut.Value;

            GlobalObjects.CommSettings.SerialComm.Retry = this.nudUSBRetry.Value;

            GlobalObjects.CommSettings.SerialComm.NetworkSelected = rdbUSBOneToOne.Checked ? 
                CommunicationSettings.NetWork.OneToOne : 
                CommunicationSettings.NetWork.OneToN;

            GlobalObjects.CommSettings.SerialComm.DeviceNumber = nudUSBDeviceNumber.Value;

            // The packet size control counts units scaled by maxPacketDataSize, and the delay is
            // cast directly from the control value rather than parsed from its text as the serial
            // path does.
            if (chkUseHG2GPathThroughUSB.Checked)
            {
                GlobalObjects.CommSettings.SerialComm.PacketSize = nudUSBPacketSize.Value * maxPacketDataSize;

                GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets = (ushort)nudUSBPacketDelay.Value;
            }
            else
            {
                GlobalObjects.CommSettings.SerialComm.PacketSizeNormal = nudUSBPacketSize.Value * maxPacketDataSize;

                GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal = (ushort)nudUSBPacketDelay.Value;
            }

            GlobalObjects.CommSettings.SerialComm.IsPassthrough = chkUseHG2GPathThroughUSB.Checked;

            GlobalObjects.CommSettings.SerialComm.DelayBetweenCommunication = (ushort)nudUSBDelayBetweenCommunication.Value;
		}


        /// <summary>
        /// For Check a value From parameter is within a min, max value.
        /// </summary>
        private bool CheckForValidRange(IntegerInput nud, int minValue, int maxValue)
        {
			// Rejects empty text, values below minValue or above maxValue, and values whose text
			// shows a decimal point; e.g. with range 1 to 255 a value of 0 fails and the message
			// reads "Enter a value between 1 and 255".
			if (string.IsNullOrEmpty(nud.Text.ToString()) ||
				(nud.Value < minValue) ||
				(nud.Value > maxValue) || IsDecimalValue(nud.Value))
			{
				// The message text is looked up by resource key, with the English string used as
				// the fallback.
				XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

				string ErrorString = string.Format(xmlResourceManager.GetMLString("IDS_PRESET_VALUE_OUT_OF_RANGE", "Preset value is out of range: Enter a value between {0} and {1}"), minValue, maxValue);

				string Error = xmlResourceManager.GetMLString("IDS_Error", "Error");

				MessageBox.Show(ErrorString, Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

				// Focus goes back to the offending control so the user can correct it, and false
				// tells the caller to stop.
				nud.Focus();

				return false;
			}
			return true;
        }

        /// <summary>
        /// Returns true when the value's string form contains a period, e.g. 2.5 gives "2.5" and
        /// true, while 3 gives "3" and false.
        /// </summary>
        private bool IsDecimalValue(decimal value)
        {
            string val = value.ToString();
            if (val.Contains("."))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Allow pass-through and bluetooth communication.
        /// </summary>
		private void InitializeControlsForPassThroughAndBluetoothCommunication()
		{
            // Pass-through fixes the serial framing, so baud rate, data bits, parity, stop bits,
            // auto detection and packet size are locked, and Bluetooth cannot be combined with it.
            if (chkUseHG2GPathThroughSerial.Checked)
            {
                cmbBaudRate.Enabled =
                   cmbDataBits.Enabled =
                   cmbParity.Enabled =
                   cmbStopBits.Enabled =
                   btnAutomaticDetection.Enabled =
                   nudMaxDataSize.Enabled = false;

                // Restores the values last used in pass-through mode; because the checkbox already
                // shows pass-through, the ValueChanged handlers record these values into the
                // pass-through slots, not the normal ones.
                nudMaxDataSize.Value = priviousPacketSizeSerialPassthru;
                nudTimeDelayBetweenPackets.Value = priviousPacketDelaySerialPassthru;
                chkUseBluetoothSerial.Enabled = false;
            }
            else
            {
                cmbBaudRate.Enabled =
                   cmbDataBits.Enabled =
                   cmbParity.Enabled =
                   cmbStopBits.Enabled =
                   btnAutomaticDetection.Enabled =
                   nudMaxDataSize.Enabled = true;

                // Leaving pass-through restores the values last used for normal serial.
                nudMaxDataSize.Value = priviousPacketSizeSerial;
                nudTimeDelayBetweenPackets.Value = priviousPacketDelaySerial;

                chkUseBluetoothSerial.Enabled = true;

                // Bluetooth locks the framing controls again and allows only 1:1, so a checked 1:N
                // radio is moved to 1:1 and pass-through is disabled while Bluetooth is on.
                if (chkUseBluetoothSerial.Checked)
                {
                    cmbBaudRate.Enabled =
                   cmbDataBits.Enabled =
                   cmbParity.Enabled =
                   cmbStopBits.Enabled =
                   btnAutomaticDetection.Enabled =
                   nudMaxDataSize.Enabled = false;

                    radioOneToN.Enabled = false;

                    if(radioOneToN.Checked)
                    {
                        radioOneToOne.Checked = true;
                    }
                    chkUseHG2GPathThroughSerial.Enabled = false;
                   
                }
                else
                {
                    // Without Bluetooth or pass-through every framing control, the 1:N option and
                    // the pass-through checkbox become usable again.
                    cmbBaudRate.Enabled =
                   cmbDataBits.Enabled =
                   cmbParity.Enabled =
                   cmbStopBits.Enabled =
                   btnAutomaticDetection.Enabled =
                   nudMaxDataSize.Enabled = true;

                    radioOneToN.Enabled = true;

                    chkUseHG2GPathThroughSerial.Enabled = true;
                }
            }
		}

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 runs the same handler as the title-bar help button, passing null sender and args,
            // and returns true so the key is treated as handled.
            if (keyData == Keys.F1)
            {
                CommunicationSettingsDialog_HelpButtonClicked(null, null);
                return true;
            }
            // Every other key goes through normal form processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

      private void txtTimeDelayBetweenPackets_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void rdbEthernetOneToN_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            // The two Ethernet radios are unchecked against each other here; the device number is
            // only editable in 1:N mode.
            if (rdbEthernetOneToN.Checked)
            {
                rdbEthernetOneToOne.Checked = false;

                lblEthernetNetworkNo.Enabled = true;

                this.nudEthernetDeviceNumber.Enabled = true;
            }
        }

        private void rdbEthernetOneToOne_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            // In 1:1 mode there is no device to address, so the device number and its label are
            // disabled.
            if (rdbEthernetOneToOne.Checked)
            {
                rdbEthernetOneToN.Checked = false;

                lblEthernetNetworkNo.Enabled = false;

                this.nudEthernetDeviceNumber.Enabled = false;
            }
        }

        private void UpdateControlsForEthernet()
        {
            // Maintenance over Modbus TCP needs a device address: it forces 1:N, disables 1:1 and
            // pass-through, and raises the device number minimum from 0 to 1.
            if (chkUseMaintenanceCommunicationOverModbusTCP.Checked)
            {
                chkUseHG2GPathThroughEthernet.Enabled = false;

                rdbEthernetOneToOne.Enabled = false;

                rdbEthernetOneToN.Checked = true;

                this.nudEthernetDeviceNumber.MinValue = 1;
            }
            else
            { 
                chkUseHG2GPathThroughEthernet.Enabled = true;

                rdbEthernetOneToOne.Enabled = true;

                this.nudEthernetDeviceNumber.MinValue = 0;
            }

            // The pass-through port is used only when the checkbox is both checked and visible;
            // otherwise the control shows the port saved in EthernetComm.
            if (chkUseHG2GPathThroughEthernet.Checked && chkUseHG2GPathThroughEthernet.Visible)
            {
                nudEthernetPortNumber.Value = PLCTypeDependentFunctionality.Instance.GetPortNumberForPassThrough();
            }
            else
            {
                nudEthernetPortNumber.Value = GlobalObjects.CommSettings.EthernetComm.Port;
            }

            // In pass-through the packet size is fixed at its remembered value and Modbus
            // maintenance is disabled, so the two options cannot both be on.
            if (chkUseHG2GPathThroughEthernet.Checked)
            {
                nudPacketSize.Value = priviousPacketSizeEthernetPassthru;

                nudPacketSize.Enabled = false;

                nudPacketDelay.Value = priviousPacketDelayEthernetPassthru;

                chkUseMaintenanceCommunicationOverModbusTCP.Enabled = false;
            }
            else
            {
                // Normal mode restores the remembered normal size and delay and lets the user edit
                // the size.
                nudPacketSize.Value = priviousPacketSizeEthernet;

                nudPacketSize.Enabled = true;

                nudPacketDelay.Value = priviousPacketDelayEthernet;

                chkUseMaintenanceCommunicationOverModbusTCP.Enabled = true;
            }
        }

        private void chkUseHG2GPathThroughEthernet_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            UpdateControlsForEthernet();
        }

        private void nudMaxDataSize_ValueChanged(object sender, EventArgs e)
        {
            // Remembers the value under the mode currently selected, so toggling pass-through can
            // restore each mode's own value.
            if(chkUseHG2GPathThroughSerial.Checked)
            {
                priviousPacketSizeSerialPassthru = nudMaxDataSize.Value;
            }
            else
            {
                priviousPacketSizeSerial = nudMaxDataSize.Value;
            }
        }
        private void nudTimeDelayBetweenPackets_ValueChanged(object sender, EventArgs e)
        {
            // Same per-mode memory as the packet size handler, for the serial packet delay.
            if(chkUseHG2GPathThroughSerial.Checked)
            {
                priviousPacketDelaySerialPassthru = nudTimeDelayBetweenPackets.Value;
            }
            else
            {
                priviousPacketDelaySerial = nudTimeDelayBetweenPackets.Value;
            }
        }

        private void nudPacketSize_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the Ethernet packet size for the current mode so UpdateControlsForEthernet can
            // restore it.
            if (chkUseHG2GPathThroughEthernet.Checked)
            {
                priviousPacketSizeEthernetPassthru = nudPacketSize.Value;
            }
            else
            {
                priviousPacketSizeEthernet = nudPacketSize.Value;
            }
        }

        private void nudPacketDelay_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the Ethernet packet delay for the current mode so UpdateControlsForEthernet
            // can restore it.
            if (chkUseHG2GPathThroughEthernet.Checked)
            {
                priviousPacketDelayEthernetPassthru = nudPacketDelay.Value;
            }
            else
            {
                priviousPacketDelayEthernet = nudPacketDelay.Value;
            }
        }

        private void UpdateControlsForUSB()
        {

            // The network radios and packet delay stay usable when USB pass-through is checked or
            // the PLC type is FC5A or FC6A; in that case the pass-through size and delay are
            // restored and only the size is locked.
            if (chkUseHG2GPathThroughUSB.Checked || GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                rdbUSBOneToOne.Enabled = true;

                rdbUSBOneToN.Enabled = true;

                // The device number and its label follow the 1:N radio, as in the radio handlers
                // below.
                lblUSBNetworkNo.Enabled = rdbUSBOneToN.Checked;

                nudUSBDeviceNumber.Enabled = rdbUSBOneToN.Checked;

                nudUSBPacketSize.Value = priviousPacketSizeUSBPassthru;

                nudUSBPacketSize.Enabled = false;

                nudUSBPacketDelay.Value = priviousPacketDelayUSBPassthru;

                nudUSBPacketDelay.Enabled = true;
            }

            else
            {
                // Otherwise USB is fixed to 1:1 with packet size 2 and delay 0, and all of these
                // controls are locked.
                rdbUSBOneToOne.Checked = true;

                rdbUSBOneToOne.Enabled = false;

                rdbUSBOneToN.Enabled = false;

                lblUSBNetworkNo.Enabled = false;

                nudUSBDeviceNumber.Enabled = false;

                nudUSBPacketSize.Value = 2;

                nudUSBPacketSize.Enabled = false;

                nudUSBPacketDelay.Value = 0;

                nudUSBPacketDelay.Enabled = false;

            }
        }

        private void chkUseHG2GPathThroughUSB_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            UpdateControlsForUSB();
        }

        private void rdbUSBOneToOne_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            // Mirrors the Ethernet radios: 1:1 unchecks 1:N and disables the USB device number.
            if (rdbUSBOneToOne.Checked)
            {
                rdbUSBOneToN.Checked = false;

                lblUSBNetworkNo.Enabled = false;

                nudUSBDeviceNumber.Enabled = false;
            }
        }

        private void rdbUSBOneToN_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            // 1:N unchecks 1:1 and lets the user enter the USB device number.
            if (rdbUSBOneToN.Checked)
            {
                rdbUSBOneToOne.Checked = false;

                lblUSBNetworkNo.Enabled = true;

                nudUSBDeviceNumber.Enabled = true;
            }
        }

        private void nudUSBPacketSize_ValueChanged(object sender, EventArgs e)
        {
            // Remembers the USB packet size in the slot for the mode currently selected.
            if (chkUseHG2GPathThroughUSB.Checked)
            {
                priviousPacketSizeUSBPassthru = nudUSBPacketSize.Value;
            }
            else
            {
                priviousPacketSizeUSB = nudUSBPacketSize.Value;
            }
        }

        private void nudUSBPacketDelay_ValueChanged(object sender, EventArgs e)
        {
            // Remembers the USB packet delay in the slot for the mode currently selected.
            if (chkUseHG2GPathThroughUSB.Checked)
            {
                priviousPacketDelayUSBPassthru = nudUSBPacketDelay.Value;
            }
            else
            {
                priviousPacketDelayUSB = nudUSBPacketDelay.Value;
            }
        }

        private void chkUseMaintenanceCommunicationOverModbusTCP_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            // The Modbus option changes which Ethernet controls are allowed, so the whole Ethernet
            // state is recomputed.
            UpdateControlsForEthernet();
        }

        private void chkUseBluetoothSerial_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            // Bluetooth and pass-through depend on each other, so both are re-evaluated together.
            InitializeControlsForPassThroughAndBluetoothCommunication();
        }

        private void cmbNetworkAdapter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //check the port is enable or disable
            string NetworkAdapterName = this.cmbNetworkAdapter.SelectedItem.ToString();
            // An empty adapter name returns before the adapter manager is queried.
            if (string.IsNullOrEmpty(NetworkAdapterName))
              return;
            bool isOn = SearchMICROIManager.Default.IsSelectedAdapterAlive(NetworkAdapterName);
        }

        private void cmbNetworkAdapter_DropDown(object sender, System.EventArgs e)
        {
            try
            {
                //Prepare ComboBox member
                ComboBox senderComboBox = (ComboBox)sender;
                // The drop-down only grows: it starts from the current DropDownWidth and takes the
                // widest measured item.
                int width = senderComboBox.DropDownWidth;
                Graphics g = senderComboBox.CreateGraphics();
                Font font = senderComboBox.Font;

                //Checking if there is a vertical scrollbar
                int vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                                             ? SystemInformation.VerticalScrollBarWidth
                                             : 0;

                //Keep a check on width
                int newWidth;
                //Go through all items in the ComboBox and measure the MAX width
                foreach (string s in senderComboBox.Items)
                {
                    // Each item's measured text width plus scrollbar width plus 10 pixels of
                    // padding, e.g. an item measuring 150 with no scrollbar needs 160, which
                    // replaces a current width of 120.
                    newWidth = (int)g.MeasureString(s, font).Width + vertScrollBarWidth + 10;
                    if (width < newWidth)
                    {
                        width = newWidth;
                    }
                }

                //Set the maximum size for dropdown
                senderComboBox.DropDownWidth = width;

            }
            catch (Exception exception)
            {
                // Any failure (such as an item that is not a string) is logged instead of thrown,
                // so opening the drop-down still works with its old width.
                ErrorLog errorLog = new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Error);
                ErrorLogHandler.Instance.AddErrorLog(errorLog);
            }
        }
        /// <summary>
        /// Set the Network adapter name in the dailog Items list
        /// </summary>
        private void SetNetworkAdapterItems()
        {
            // PLC types without network adapter selection leave the combo untouched.
            if (!(PLCTypeDependentFunctionality.Instance.
                SupportsNetworkAdapterSettingForEthernetCommunicationSetting()))
            {
                return;
            }

            cmbNetworkAdapter.Items.Clear();

            //get the Default name
            string DefaultName;
            // The default adapter name returned here is not used; selection below relies on the
            // INI file instead.
            List<String> NetworkAdapterList = SearchMICROIManager.Default.GetAdapterName(out DefaultName);

            cmbNetworkAdapter.Items.AddRange(NetworkAdapterList.ToArray());

            //Select the recent one
            INIFile IniFile = INICollection.Instance.GetINIFile(Serialization.LadderSerialiser.INIFilePath);
            // The adapter last saved under the Ethernet section of the ladder INI file is
            // preferred when one exists.
            string PreviousNetworkAdpater = IniFile.ReadValue("Ethernet",
                "NetworkAdapter", "");
            if (!string.IsNullOrEmpty(PreviousNetworkAdpater))
            {
                bool isTheNetworkAdapterEnable = false;

                // The saved adapter is selected only if it is in the list and reported alive; when
                // it is found but not alive, or not found at all, the method returns with no item
                // selected.
                for (int i = 0; i < cmbNetworkAdapter.Items.Count; i++)
                {
                    if (PreviousNetworkAdpater== cmbNetworkAdapter.Items[i].ToString())
                    {
                        isTheNetworkAdapterEnable = SearchMICROIManager.Default.IsSelectedAdapterAlive(PreviousNetworkAdpater);
                        if (isTheNetworkAdapterEnable)
                        {
                            cmbNetworkAdapter.SelectedIndex = i;
                            return;
                        }
                        return;
                    }

                }
                return;
            }
            // With no saved adapter, the first listed adapter is selected if the list is not
            // empty.
            if (cmbNetworkAdapter.Items.Count > 0)
            {
                cmbNetworkAdapter.SelectedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form disposes its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
