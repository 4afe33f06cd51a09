/*
 * Handles the buttons, shortcut keys and loading of the communication settings dialog, moving
 * values between the shared GlobalObjects.CommSettings object and the dialog's controls. On load,
 * the COM port list and the input ranges are set up first. Then the tab matching the saved
 * connection type is opened, and the serial, Ethernet and USB values are all loaded into their
 * controls. OK checks only the selected tab's inputs, saves that tab, writes the whole settings
 * object through CommunicationDataSerializer, runs the optional RefreshCommunicationSettings
 * callback and closes with DialogResult.OK. Enter and Alt+D are caught through the KeyDown/KeyUp
 * pair and act like OK and Default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;


using WindLDR.UserControls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using WindLDR.Serialization;
using WindLDR.Globals.Objects;
using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCCommunication;
using WindLDR.PLCCommunication;
using WLRNV4CommonDialog.Controls.IPAddressControlLib;

namespace WindLDR.DialogManager
{
    public partial class CommunicationSettingsDialog : Form
    {
        /// <summary>
        /// Checks only the tab whose button is checked: serial first, then Ethernet, otherwise USB.
        /// It returns at the first bad value, so the dialog stays open and nothing is saved. KeyUp
        /// also calls it with a null EventArgs, which this method never reads.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool isValid = true;

            if (btnSerial.Checked)
			{
				// A false result from CheckForValidRange ends the click with the dialog still
				// open; the limits match those SetNudValues gives nudSerialTimeout.
				if (!CheckForValidRange(nudSerialTimeout, minSerialTimeOut, 0x7fff))    //0x7fff max value = 32767
				{
					return;
				}
				// The device number only matters for 1:N, so it is range-checked only while
				// enabled; radioOneToN_CheckedChanged enables it and radioOneToOne_CheckedChanged
				// disables it.
				if (nudDeviceNumber.Enabled)
				{
					if (!CheckForValidRange(nudDeviceNumber, 0, maxDeviceNumber))
					{
						return;
					}
				}
			}
			else if(btnEthernet.Checked)
			{
				// The 3000 floor is the same MinValue that SetNudValues puts on
				// nudEthernetTimeOut.
				if (!CheckForValidRange(nudEthernetTimeOut, 3000, maxEthernetTimeOut))
				{
					return;
				}
                // Packet size and delay are skipped when hidden, or when
                // cbxEnablePacketSetting_CheckedChanged has disabled them, so unchecking that box
                // takes them out of validation.
                if (nudPacketSize.Visible && nudPacketSize.Enabled)
                {
                    if (!CheckForValidRange(nudPacketSize, 1, maxPacketDataSize))
                    {
                        return;
                    }
                }

                if (nudPacketDelay.Visible && nudPacketDelay.Enabled)
                {
                    if (!CheckForValidRange(nudPacketDelay, 0, 3000))
                    {
                        return;
                    }
                }

                String errMsg = String.Empty;

				// Byte array represnts 4 octets of IP Address
				txtIPAddress.GetAddressBytes();
                XMLResourceManager resmngr = XMLResourceManager.Default;

                // The four octet boxes are read as child controls 0, 2, 4 and 6 of the
                // IPAddressControl. If any of them is empty, a 0–255 range message is shown, focus
                // moves to the address box and the dialog stays open.
                if (((IPAddressControl)txtIPAddress).Controls[0].Text.Equals(string.Empty) ||
                    ((IPAddressControl)txtIPAddress).Controls[2].Text.Equals(string.Empty) ||
                    ((IPAddressControl)txtIPAddress).Controls[4].Text.Equals(string.Empty) ||
                    ((IPAddressControl)txtIPAddress).Controls[6].Text.Equals(string.Empty) )
                {
                    // The localized template carries $Min and $Max placeholders, which are
                    // replaced in turn, giving for example "Please specify a value between 0 and
                    // 255.".
                    errMsg = resmngr.GetMLString("IDS_RANGE_ERROR",
                                    "Please specify a value between $Min and $Max.");
                    errMsg = errMsg.Replace("$Min", "0");
                    errMsg = errMsg.Replace("$Max", "255");
                    string strCaption = resmngr.GetMLString("IDS_Error", "Error");
                    ((IPAddressControl)txtIPAddress).Focus();
                    MessageBox.Show(errMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

				int enteredPortNumber = nudEthernetPortNumber.Value;

                // Rejects an empty text as well as a value outside 0..maxEthernetPortNumber, the
                // same range SetNudValues gives the control.
                if (nudEthernetPortNumber.Text.Equals(String.Empty) || enteredPortNumber < 0 ||
                        enteredPortNumber > maxEthernetPortNumber)
                {
                    // errMsg starts as String.Empty, so an empty field gets only the range
                    // sentence. A non-empty bad entry such as "abc" first gets "abc is not a valid
                    // entry." and then the range sentence appended with $Max set to
                    // maxEthernetPortNumber.
                    if (!string.IsNullOrEmpty(nudEthernetPortNumber.Text))
                    {
                        errMsg = resmngr.GetMLString("IDS_INVALID_VALUE_ERROR", "$CurrentValue is not a valid entry.");
                        errMsg = errMsg.Replace("$CurrentValue", nudEthernetPortNumber.Text);
                    }
                    errMsg += resmngr.GetMLString("IDS_RANGE_ERROR",
                                    "Please specify a value between $Min and $Max.");
                    errMsg = errMsg.Replace("$Min", 0.ToString());
                    errMsg = errMsg.Replace("$Max", maxEthernetPortNumber.ToString());
                    string strCaption = resmngr.GetMLString("IDS_Error", "Error");
                    nudEthernetPortNumber.Focus();
                    MessageBox.Show(errMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The adapter list is fetched fresh on each OK. An empty selection, or a name no
                // longer in that list, blocks the save with an error.
                if (cmbNetworkAdapter.Visible)
                {
                    List<string> adapterName = SearchMICROIManager.Default.GetAdapterName(out string _);
                    if (cmbNetworkAdapter.SelectedItem == null || !adapterName.Contains(cmbNetworkAdapter.SelectedItem.ToString()))
                    {
                        errMsg = resmngr.GetMLString("COMM_SETTINGS_WARNING_MESSAGE_0", "Network adapter is not present or invalid.\r\nPlease check the network settings from the Control Panel.");
                        MessageBox.Show(errMsg, GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The chosen adapter is written to the NetworkAdapter key of the Ethernet
                    // section in the INI file at LadderSerialiser.INIFilePath, before the tab's
                    // data is saved.
                    WindLDR.Globals.INIFileHandler.INIFile ini = WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                    if (cmbNetworkAdapter.SelectedItem != null)
                    {
                        ini.WriteValue("Ethernet", "NetworkAdapter", cmbNetworkAdapter.SelectedItem.ToString());
                    }
                }
            }
            else
            {
                // Unlike the Ethernet packet fields, the USB timeout, packet size and delay are
                // checked whatever their Enabled or Visible state.
                if (!CheckForValidRange(nudUSBTimeOut, minUSBTimeOut, 0x7fff))    //0x7fff max value = 32767
                {
                    return;
                }
                if (!CheckForValidRange(nudUSBPacketSize, 1, maxPacketDataSize))
                {
                    return;
                }
                if (!CheckForValidRange(nudUSBPacketDelay, 0, 3000))
                {
                    return;
                }
            }

            if (isValid)
            {
                // Same branch order as the validation above, so the tab that gets saved is the one
                // that was checked.
                if (btnSerial.Checked)
                {
                    SaveSerialComData();
                }
                else if (btnEthernet.Checked)
                {
                    SaveEthernateData();
                }
                else
                {
                    SaveUSBData();
                }
                // Persisting comes after the tab's save step and before the refresh callback, so
                // any listener runs after the INI write.
                UpdateGlobalCommunicationObject();
                // The callback is optional and is called only when something has been assigned to
                // it.
                if (GlobalFunctions.RefreshCommunicationSettings != null) GlobalFunctions.RefreshCommunicationSettings();
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>    
        /// Apply the default settings to the controls
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Alt+D in CommunicationSettingsDialog_KeyUp reaches the same reset.
            SetDefaultData();
        }

        private void CommunicationSettingsDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens the ladder editor help at the context ID for this dialog.
            GlobalFunctions.ShowHelp(this, Enums.HelpFileType.LadderEditorHelp, (long)Enums.HelpContextIDs.CommunicationSettingsDialog);
        }

        private void btnBrowseIPAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // On OK, the address is taken from
                // GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress rather than from the
                // child form, then UpdateControlsForEthernet refreshes the controls that depend on
                // it.
                IPAddressSettings ipAddressDisplayForm = new IPAddressSettings(false);
                ipAddressDisplayForm.ShowDialog(this);
                if (ipAddressDisplayForm.DialogResult == DialogResult.OK)
                {
                    txtIPAddress.Text = GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress;
                    UpdateControlsForEthernet();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the child dialog is reported with its message only and leaves
                // this dialog open.
                MessageBox.Show(ex.Message);
            }
        }

        private void NumericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            // Key handling for the numeric fields is delegated to the shared utility.Nud_KeyDown.
            utility.Nud_KeyDown(sender, e);
        }

        /// <summary>
        /// set enter key press
        /// </summary>
        private void CommunicationSettingsDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is the Enter key; only a flag is set here, and the action waits for the
            // matching key-up.
            if (e.KeyValue == 13)
            {
                flagEnterKeyPressed = true;
            }
        }

        /// <summary>
        /// check enter key press
        /// </summary>
        private void CommunicationSettingsDialog_KeyUp(object sender, KeyEventArgs e)
        {
            // The flag is cleared before btnOK_Click runs, so one Enter press triggers OK once. A
            // key-up with no Enter key-down before it does nothing.
            if (flagEnterKeyPressed)
            {
                flagEnterKeyPressed = false;
                btnOK_Click(sender, null);
            }

            // Alt+D resets every tab to defaults, like the Default button.
            if (e.Alt && e.KeyCode == Keys.D)
            {
                SetDefaultData();
            }
        }

        private void cbxEnablePacketSetting_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast to CheckBox, so this handler must only be wired to a CheckBox;
            // the packet fields and their labels follow its Checked state.
            CheckBox cbxSender = (CheckBox)sender;
            nudPacketSize.Enabled = cbxSender.Checked;
            nudPacketDelay.Enabled = cbxSender.Checked;
            labelPacketSize.Enabled = cbxSender.Checked;
            labelPacketSizeUnit.Enabled = cbxSender.Checked;
            labelPacketInterval.Enabled = cbxSender.Checked;
            labelPacketIntervalUnit.Enabled = cbxSender.Checked;
        }

        private void radioOneToOne_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // The two radios are kept exclusive by hand. Setting radioOneToN.Checked to false
            // raises its handler, but that handler acts only when checked, so the calls do not
            // loop.
            if (radioOneToOne.Checked)
            {
                radioOneToN.Checked = false;
                lblDeviceNumber.Enabled = false;
                nudDeviceNumber.Enabled = false;
            }
        }

        private void radioOneToN_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (radioOneToN.Checked)
            {
                radioOneToOne.Checked = false;
                lblDeviceNumber.Enabled = true;
                nudDeviceNumber.Enabled = true;
            }
        }

        private void cmbPort_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void chkUseHG2GPathThroughSerial_Click(object sender, EventArgs e)
        {
            // Re-applies the pass-through and Bluetooth control states whenever the serial
            // pass-through box is clicked.
            InitializeControlsForPassThroughAndBluetoothCommunication();
        }



        private void SetDefaultData()
        {
            // Refills every tab's controls from newly built Serial, Ethernet and USB settings
            // objects; the serial baud rate is replaced first, with 115200 for FT1A PLC types and
            // 9600 otherwise.
            CommunicationSettings.Serial defaultSerialSettings = new CommunicationSettings.Serial();

            // Set Baud Rate
            defaultSerialSettings.BaudRate = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ? Convert.ToInt32("115200") : Convert.ToInt32("9600");

            cmbSerialPort.SelectedIndex = cmbSerialPort.FindStringExact(defaultSerialSettings.COMPort, 0);
            // FindString matches by prefix, so 9600 selects the first item whose text begins with
            // "9600". No match returns -1 and clears the selection; data bits and stop bits work
            // the same way.
            cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(defaultSerialSettings.BaudRate.ToString());
            cmbDataBits.SelectedIndex = cmbDataBits.FindString(defaultSerialSettings.DataBits.ToString());
            cmbStopBits.SelectedIndex = cmbStopBits.FindString(defaultSerialSettings.StopBits.ToString());

            // Maps the parity enum to the localized display strings; any value other than Even or
            // None shows as odd.
            if (defaultSerialSettings.ParitySelected == CommunicationSettings.Parity.Even)
            {
                cmbParity.SelectedItem = parityEvenMultilingual;
            }
            else if (defaultSerialSettings.ParitySelected == CommunicationSettings.Parity.None)
            {
                cmbParity.SelectedItem = parityNoneMultilingual;
            }
            else
            {
                cmbParity.SelectedItem = parityOddMultilingual;
            }

            nudSerialTimeout.Value = defaultSerialSettings.TimeOut;
            nudSerialRetry.Value = defaultSerialSettings.Retry;
            nudTimeDelayBetweenPackets.Value = defaultSerialSettings.TimeDelayBetweenPackets_Normal;
            chkUseHG2GPathThroughSerial.Checked = defaultSerialSettings.IsPassthrough;
            chkUseBluetoothSerial.Checked = defaultSerialSettings.IsBluetooth;
            radioOneToOne.Checked = defaultSerialSettings.NetworkSelected == CommunicationSettings.NetWork.OneToOne;
            nudDeviceNumber.Value = defaultSerialSettings.DeviceNumber;
            InitializeControlsForPassThroughAndBluetoothCommunication();
            // The packet size is shown divided by maxPacketDataSize with integer division: a size
            // of 3 × maxPacketDataSize shows as 3, and any remainder is dropped.
            nudMaxDataSize.Value = defaultSerialSettings.PacketSizeNormal / maxPacketDataSize;
            nudTimeDelayBetweenPackets.Value = defaultSerialSettings.TimeDelayBetweenPackets_Normal;
            // The delay between communications is reset to 0 on every tab, not taken from a
            // defaults object.
            nudSerialDelayBetweenCommunication.Value = 0;

            // Ethernet defaults are built for the current PLC type.
            CommunicationSettings.Ethernet defaultEthernetSettings = new CommunicationSettings.Ethernet(GlobalFunctions.PLCType);
            nudEthernetTimeOut.Value = defaultEthernetSettings.TimeOut;
            nudEthernetRetry.Value = defaultEthernetSettings.Retry;

            nudPacketSize.Enabled = true;
            // The chained assignment also resets both remembered Ethernet packet sizes, normal and
            // pass-through, to the same default; the delay line below does the same for the packet
            // delays.
            nudPacketSize.Value = priviousPacketSizeEthernet = priviousPacketSizeEthernetPassthru = defaultEthernetSettings.PacketSize;
            nudPacketDelay.Value = priviousPacketDelayEthernet = priviousPacketDelayEthernetPassthru = defaultEthernetSettings.PacketDelay;

            nudEthernetDeviceNumber.Value = defaultEthernetSettings.DeviceNumber;
            chkUseHG2GPathThroughEthernet.Checked = defaultEthernetSettings.IsPassthrough;
            rdbEthernetOneToOne.Checked = defaultEthernetSettings.NetworkSelected == CommunicationSettings.NetWork.OneToOne;
            txtIPAddress.Text = defaultEthernetSettings.SelectedIPAddress;
            nudEthernetPortNumber.Value = defaultEthernetSettings.Port;
            nudEtherDelayBetweenCommunication.Value = 0;
            chkUseMaintenanceCommunicationOverModbusTCP.Checked = defaultEthernetSettings.MaintenanceCommunicationOverModbusTCP;

            // Refills the network adapter list as part of the reset.
            SetNetworkAdapterItems();

            CommunicationSettings.Serial defaultUSBSettings = new CommunicationSettings.Serial();
            // Only the local default object is marked as USB CDC; the global settings are not
            // changed here.
            defaultUSBSettings.IsUSBCdcUsed = true;
            // The USB timeout default is minUSBTimeOut itself rather than the TimeOut of the
            // default object.
            nudUSBTimeOut.Value = minUSBTimeOut;
            nudUSBRetry.Value = defaultUSBSettings.Retry;
            nudUSBDeviceNumber.Value = defaultUSBSettings.DeviceNumber;
            rdbUSBOneToOne.Checked = defaultUSBSettings.NetworkSelected == CommunicationSettings.NetWork.OneToOne;
            // The CheckedChanged handler is detached while the box is set, so it does not run. The
            // packet fields are instead filled directly below according to the new state.
            chkUseHG2GPathThroughUSB.CheckedChanged -= new CheckBoxChangeEventHandler(chkUseHG2GPathThroughUSB_CheckedChanged);
            chkUseHG2GPathThroughUSB.Checked = defaultUSBSettings.IsPassthrough;
            chkUseHG2GPathThroughUSB.CheckedChanged += new CheckBoxChangeEventHandler(chkUseHG2GPathThroughUSB_CheckedChanged);

            // Pass-through uses PacketSize and TimeDelayBetweenPackets (cast to int); otherwise
            // the _Normal values are used, both scaled by maxPacketDataSize as above.
            if (chkUseHG2GPathThroughUSB.Checked)
            {
                nudUSBPacketSize.Value = defaultUSBSettings.PacketSize / maxPacketDataSize;
                nudUSBPacketDelay.Value = (int)defaultUSBSettings.TimeDelayBetweenPackets;
            }
            else
            {
                nudUSBPacketSize.Value = defaultUSBSettings.PacketSizeNormal / maxPacketDataSize;
                nudUSBPacketDelay.Value = defaultUSBSettings.TimeDelayBetweenPackets_Normal;
            }
            nudUSBDelayBetweenCommunication.Value = 0;
            
        }

        private void CommunicationSettings_Load(object sender, EventArgs e)
        {
            // Adds COM1 through COM256, so a saved port outside that list cannot be matched when
            // the serial data is loaded.
            for (int i = 1; i <= 256; i++)
            {
                cmbSerialPort.Items.Add("COM" + i.ToString());
            }
            // Ranges are set before any value is loaded into the numeric controls.
            SetNudValues();

            //Load the tab based on connection type.
            if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Serial)
            {
                // A serial connection opens the USB tab when the USB CDC flag is set or the PLC
                // type is EH_RT10, and the serial tab otherwise; any other connection type opens
                // Ethernet.
                if(GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed || GlobalFunctions.PLCType.Equals(WindLDR.Globals.Enums.EnumPLCTypes.EH_RT10))
                {
                    // The tab button handlers are called directly, with null event arguments.
                    btnUSB_Click(btnUSB, null);
                }
                else
                {
                    btnSerial_Click(btnSerial, null);
                }
                
            }
            else
            {
                btnEthernet_Click(btnEthernet, null);
            }

            // All three tabs are loaded whatever tab is shown, so switching tabs shows the saved
            // values.
            LoadSerialCommunicationData();
            LoadEthernetCommunicationData();
            LoadUSBCommunicationData();
        }

        private void CommunicationSettingsDialog_Shown(object sender, EventArgs e)
        {
            // Focus goes to OK once the form is shown, so Enter and Space act on it by default.
            btnOK.Focus();
        }

        /// <summary>
        /// Most limits here are the ones btnOK_Click checks again; every retry count is limited to
        /// 1–3.
        /// </summary>
        private void SetNudValues()
        {
            nudSerialTimeout.MinValue = minSerialTimeOut;
            nudSerialTimeout.MaxValue = 0x7fff;    //0x7fff is maximum Timeout value Those fields in te Communication of PLC config

            nudSerialRetry.MinValue = 1;
            nudSerialRetry.MaxValue = 3;

            nudEthernetPortNumber.MinValue = 0;
            nudEthernetPortNumber.MaxValue = maxEthernetPortNumber;

            nudEthernetTimeOut.MinValue = 3000;
            nudEthernetTimeOut.MaxValue = maxEthernetTimeOut;

            nudEthernetRetry.MinValue = 1;
            nudEthernetRetry.MaxValue = 3;

            nudPacketSize.MinValue = 1;
            nudPacketSize.MaxValue = maxPacketDataSize;

            nudPacketDelay.MinValue = 0;
            nudPacketDelay.MaxValue = 3000;

            nudEthernetDeviceNumber.MinValue = 0;
            nudEthernetDeviceNumber.MaxValue = maxDeviceNumber;

            nudUSBTimeOut.MinValue = minUSBTimeOut;
            nudUSBTimeOut.MaxValue = 0x7fff;    //0x7fff is maximum Timeout value Those fields in te Communication of PLC config

            nudUSBRetry.MinValue = 1;
            nudUSBRetry.MaxValue = 3;

            nudUSBPacketSize.MinValue = 1;
            nudUSBPacketSize.MaxValue = maxPacketDataSize;

            nudUSBPacketDelay.MinValue = 0;
            nudUSBPacketDelay.MaxValue = 3000;
        }

        private void LoadUSBCommunicationData()
        {
            //The value of IsUSBCdcUsed will be updated after SW and HW handshake.
            //In the ladder editor communication setting dialog, it is fixed to true.
            bool previousIsUSBCdcUsed = GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed;
            // While the USB values are read, the shared SerialComm object is set to USB CDC mode;
            // its original flag is put back at the end of the method.
            GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = true;

            nudUSBTimeOut.Value = GlobalObjects.CommSettings.SerialComm.TimeOut;

            nudUSBRetry.Value = GlobalObjects.CommSettings.SerialComm.Retry;

            nudUSBRetry.Value = GlobalObjects.CommSettings.SerialComm.Retry;

            // Network values other than OneToOne and OneToN leave both USB radios unchanged.
            switch (GlobalObjects.CommSettings.SerialComm.NetworkSelected)
            {
                case CommunicationSettings.NetWork.OneToOne:
                    rdbUSBOneToOne.Checked = true;
                    break;

                case CommunicationSettings.NetWork.OneToN:
                    rdbUSBOneToN.Checked = true;
                    break;
            }

            nudUSBDeviceNumber.Value = GlobalObjects.CommSettings.SerialComm.DeviceNumber;
            // The remembered normal and pass-through sizes and delays use the same
            // maxPacketDataSize scaling as SetDefaultData. They are filled before the pass-through
            // box is set and UpdateControlsForUSB runs.
            priviousPacketSizeUSB = GlobalObjects.CommSettings.SerialComm.PacketSizeNormal / maxPacketDataSize;
            priviousPacketSizeUSBPassthru = GlobalObjects.CommSettings.SerialComm.PacketSize / maxPacketDataSize;
            priviousPacketDelayUSB = GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;
            priviousPacketDelayUSBPassthru = (int)GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets;
            chkUseHG2GPathThroughUSB.Checked = GlobalObjects.CommSettings.SerialComm.IsPassthrough;
            UpdateControlsForUSB();

            nudUSBDelayBetweenCommunication.Value = GlobalObjects.CommSettings.SerialComm.DelayBetweenCommunication;

            GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = previousIsUSBCdcUsed;
        }
        private void LoadEthernetCommunicationData()
        {
            String selectedIPAddress = GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress;
            // A null or empty saved address is shown as 0.0.0.0.
            txtIPAddress.Text = string.IsNullOrEmpty(selectedIPAddress) ? "0.0.0.0" : selectedIPAddress;

            // The Ethernet controls are refreshed right after the address is set, before the other
            // values are loaded.
            UpdateControlsForEthernet();
            
            nudEthernetTimeOut.Value = GlobalObjects.CommSettings.EthernetComm.TimeOut;

            nudEthernetRetry.Value = GlobalObjects.CommSettings.EthernetComm.Retry;

            nudPacketSize.Value = GlobalObjects.CommSettings.EthernetComm.PacketSize;
            nudPacketDelay.Value = GlobalObjects.CommSettings.EthernetComm.PacketDelay;

            chkUseHG2GPathThroughEthernet.Checked = GlobalObjects.CommSettings.EthernetComm.IsPassthrough;
            // As on the USB tab, any other network value leaves the Ethernet radios as they are.
            switch (GlobalObjects.CommSettings.EthernetComm.NetworkSelected)
            {
                case CommunicationSettings.NetWork.OneToOne:
                    rdbEthernetOneToOne.Checked = true;
                    break;

                case CommunicationSettings.NetWork.OneToN:
                    rdbEthernetOneToN.Checked = true;
                    break;
            }

            nudEthernetDeviceNumber.Value = GlobalObjects.CommSettings.EthernetComm.DeviceNumber;

            nudEtherDelayBetweenCommunication.Value = GlobalObjects.CommSettings.EthernetComm.DelayBetweenCommunication;
            chkUseMaintenanceCommunicationOverModbusTCP.Checked = GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP;
        }

        private void LoadSerialCommunicationData()
        {
            //The value of IsUSBCdcUsed will be updated after SW and HW handshake.
            //In the ladder editor communication setting dialog, it is fixed to false.
            bool previousIsUSBCdcUsed = GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed;
            // While the serial values are read, the shared SerialComm object is forced out of USB
            // CDC mode; the original flag is restored at the end.
            GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = false;

            string selectedCOMPort = GlobalObjects.CommSettings.SerialComm.COMPort;
            int selectedCOMPortIndex = cmbSerialPort.FindStringExact(selectedCOMPort);
            // A saved port that is not in the COM1–COM256 list falls back to the first item, COM1.
            if (selectedCOMPortIndex == -1)
            {
                selectedCOMPortIndex = 0;
            }
            cmbSerialPort.SelectedIndex = selectedCOMPortIndex;

            int selectedBaudRate = GlobalObjects.CommSettings.SerialComm.BaudRate;
            cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(selectedBaudRate.ToString());

            // Both None and any unknown parity value show as None.
            switch (GlobalObjects.CommSettings.SerialComm.ParitySelected)
            {
                case CommunicationSettings.Parity.Even:
                    cmbParity.SelectedItem = parityEvenMultilingual;
                    break;

                case CommunicationSettings.Parity.Odd:
                    cmbParity.SelectedItem = parityOddMultilingual;
                    break;

                case CommunicationSettings.Parity.None:
                default:
                    cmbParity.SelectedItem = parityNoneMultilingual;
                    break;
            }

            int selectedDataBits = GlobalObjects.CommSettings.SerialComm.DataBits;
            cmbDataBits.SelectedIndex = cmbDataBits.FindString(selectedDataBits.ToString());

            int selectedStopBits = GlobalObjects.CommSettings.SerialComm.StopBits;
            cmbStopBits.SelectedIndex = cmbStopBits.FindString(selectedStopBits.ToString());

            // Timeout and retry are loaded through Text rather than Value.
            nudSerialTimeout.Text = GlobalObjects.CommSettings.SerialComm.TimeOut.ToString();
            nudSerialRetry.Text = GlobalObjects.CommSettings.SerialComm.Retry.ToString();

            // Unlike the USB and Ethernet tabs, any value other than OneToOne selects 1:N here.
            if (GlobalObjects.CommSettings.SerialComm.NetworkSelected == CommunicationSettings.NetWork.OneToOne)
            {
                radioOneToOne.Checked = true;
            }
            else
            {
                radioOneToN.Checked = true;
            }

            nudDeviceNumber.Value = GlobalObjects.CommSettings.SerialComm.DeviceNumber;
            // Same maxPacketDataSize scaling and remembered-value pattern as the USB tab.
            priviousPacketSizeSerial = GlobalObjects.CommSettings.SerialComm.PacketSizeNormal / maxPacketDataSize;
            priviousPacketSizeSerialPassthru = GlobalObjects.CommSettings.SerialComm.PacketSize / maxPacketDataSize;
            priviousPacketDelaySerial = GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal;
            priviousPacketDelaySerialPassthru = (int)GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets;
            chkUseHG2GPathThroughSerial.Checked = GlobalObjects.CommSettings.SerialComm.IsPassthrough;
            chkUseBluetoothSerial.Checked = GlobalObjects.CommSettings.SerialComm.IsBluetooth;

            // Applies the pass-through and Bluetooth states just loaded to the dependent controls.
            InitializeControlsForPassThroughAndBluetoothCommunication();

            nudSerialDelayBetweenCommunication.Value = GlobalObjects.CommSettings.SerialComm.DelayBetweenCommunication;

            GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = previousIsUSBCdcUsed;
        }

        private void UpdateGlobalCommunicationObject()
        {
            // Writes the whole of GlobalObjects.CommSettings to WINDLDR.ini in the WindLDR folder,
            // whichever tab was saved.
            CommunicationDataSerializer communicationDataWriter =
                new CommunicationDataSerializer("WINDLDR.ini", "Talvinia",
                GlobalFunctions.GetWindLDRFolderName());
            communicationDataWriter.Write(GlobalObjects.CommSettings);


            // Save the global settings only if the serial communication is used.
            if (btnSerial.Checked)
            {
                // Write the selected serial port to WindLDR.ini file.
                communicationDataWriter.WriteValue("WINDLDR.ini", 
                    "Preferences", 
                    "COM Port V52", 
                    GlobalObjects.CommSettings.SerialComm.COMPort);
            }
        }
    }
}
