/*
 * Edits one server connection entry as a remote I/O master. The user picks a remote host from a
 * combo box, or creates a new one, and sets a receive timeout; on OK the chosen entry of the
 * caller's array is written in place. The combo box always starts with two fixed entries, "select"
 * at index 0 and "new" at index 1, followed by one entry per host. So combo index k maps to host
 * list index k-2 and to a stored RemoteHostId of k-1. Choosing "new" appends a host to the shared
 * list, and the static LocalRemoteHostID remembers it so that Cancel can remove it and OK can keep
 * it. Timeouts are shown in milliseconds but stored as hundreds of milliseconds in a byte.
 */
using System;
using System.Net;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;
using WindLDR.DialogManager;

namespace DialogManager
{
    /// <summary>
    /// Remote I/O master connection settings dialog
    /// </summary>
    public class RemoteIOMaster : Form
    {
        #region Private data

        /// <summary>
        /// Host list shared with the caller; hosts created in this dialog are added to it directly,
        /// and Cancel removes them again.
        /// </summary>
        private IRemoteHostList remoteHostListLocal;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private int connectionIndex;
        private ConnectionSettings[] connectionSettings;
        /// <summary>
        /// After the constructor this holds the last host in the list, or null if the list is
        /// empty. Creating a new host replaces it, and RetriveComboboxValueItemIndex compares
        /// against it.
        /// </summary>
        private IRemoteHost host;
        /// <summary>
        /// Static, so every instance of this dialog shares it. It holds the 0-based list index of a
        /// host added through the "new" entry, or -1 when no added host is waiting to be kept or
        /// removed.
        /// </summary>
        private static int localRemoteHostID = -1;
        /// <summary>
        /// Sentinel value -1, meaning no newly added host is pending.
        /// </summary>
        private int DeepCloneHandling = -1;
        /// <summary>
        /// Default receive timeout in milliseconds, used when no remote host is selected and by the
        /// Default button.
        /// </summary>
        int defaultValue = 2000;
        /// <summary>
        /// Passed as the port to the new-host dialog when the "new" combo entry is chosen.
        /// </summary>
        int portNumberForRemoteIOMaster = 2110;
        private ITagProvider tagManager = new TagProvider();

        /// <summary>
        /// Number of fixed combo entries that sit before the host entries; subtracting it turns a
        /// combo index into a host list index.
        /// </summary>
        private const int remoteHostFixedItemsCount = 2;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX lblRemoteHostNo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbRemoteHostNumber;
        private DevComponents.DotNetBar.LabelX lblReceiveTimeout;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnDefault;
        private WindLDR.UserControls.NumericUpDown integerInputReceTimeOut;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer1;

        #endregion

        /// <summary>
        /// Creates a new remote I/O master dialog box
        /// </summary>
        /// <param name="remoteHostList">List of remote hosts</param>
        /// <param name="localserverConnections">Collection of server connections</param>
        /// <param name="ConnectionIndex">Connection Index</param>

        public RemoteIOMaster(IRemoteHostList remoteHostList, ConnectionSettings[] localserverConnections, int ConnectionIndex, ITagProvider tagManagerProvider = null)
        {
            remoteHostListLocal = remoteHostList;
            if (tagManagerProvider != null)
                tagManager = tagManagerProvider;
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);
            // Must run before the host entries are added below, because it inserts the two fixed
            // entries that have to occupy combo indexes 0 and 1.
            UpdateMLTManually();
            // Set before the timeout is read further down, because that read uses the backing
            // field connectionIndex rather than the parameter.
            ConnectionSettingsIndex = ConnectionIndex;
            connectionSettings = localserverConnections;

            // The array belongs to the caller, so this reset changes the caller's data even if the
            // dialog is later cancelled. With 3 hosts, a stored id of 5 becomes 0, while an id of
            // 3 (the third host) is kept.
            for (int i = 0; i < (connectionSettings.Length); i++)
            {
                if (connectionSettings[i].RemoteHostId > remoteHostListLocal.GetNumberOfRemoteHosts())
                {
                    // Reset remote host IDs that point beyond the remote host list
                    connectionSettings[i].RemoteHostId = 0x00;
                }
            }

            for (int i = 0; i < remoteHostListLocal.GetNumberOfRemoteHosts(); i++)
            {
                //Remote Host Number
                host = remoteHostListLocal.GetRemoteHost(i);
                // Entries are labelled with 1-based numbers, so the first host appears as "1: host
                // (port)" at combo index 2.
                string remoteHostItem = (i + 1) + ": " + host.Host + " (" + host.Port + ")";
                cmbRemoteHostNumber.Items.Add(remoteHostItem);
            }

            // Maps a stored id r to combo index r+1, and the count check makes sure that index
            // exists. Example: id 1 with two hosts gives four items, so index 2 (the first host)
            // is selected. Setting SelectedIndex raises SelectedIndexChanged, which does nothing
            // for index 0 or for index 2 and above.
            if (localserverConnections[ConnectionIndex].RemoteHostId > 0 && cmbRemoteHostNumber.Items.Count >= remoteHostFixedItemsCount + localserverConnections[ConnectionIndex].RemoteHostId)
            {
                cmbRemoteHostNumber.SelectedIndex = localserverConnections[ConnectionIndex].RemoteHostId + 1;
            }
            else
            {
                cmbRemoteHostNumber.SelectedIndex = 0;
            }

            // No remote host selected, use the default timeout
            if (cmbRemoteHostNumber.SelectedIndex == 0)
            {
                integerInputReceTimeOut.Value = DefultTimerValue;
            }
            else
            {
                // The stored Timeout is in 100 ms units, so a stored 20 shows as 2000.
                integerInputReceTimeOut.Value = (localserverConnections[connectionIndex].Timeout) * 100;
            }
        }
        /// <summary>
        /// Marks the IP address of the first three server connections as configured.
        /// </summary>
        /// <param name="localserverConnections">Collection of server connections</param>
        private static void SerializeIOMasterWrapper(ConnectionSettings[] localserverConnections)
        {
            // Assumes the array has at least three entries; a shorter array throws
            // IndexOutOfRangeException.
            for (int i = 0; i < 3; i++)
            {
                localserverConnections[i].IsIpAdressConfigure = true;
            }
        }
        /// <summary>
        /// Index from Remote Host Combobox based on remoteHostId
        /// </summary>
        /// <param name="localserverConnections">Collection of server connections</param>
        /// <param name="ConnectionIndex">Local Connection Index</param>
        /// <param name="indexnumber">Local Comobox Index</param>
        /// <returns>Index of the remoteHostID</returns>
        private int RetriveComboboxValueItemIndex(ConnectionSettings[] localserverConnections, int ConnectionIndex, int indexnumber)
        {
            // Joins the AllowedIpAddress bytes into dot-separated decimal text; an empty array
            // leaves the string empty.
            string hostipaddress = string.Empty;
            for (int index = 0; index < localserverConnections[ConnectionIndex].AllowedIpAddress.Length; index++)
            {
                byte remoteIpbyteValue = localserverConnections[ConnectionIndex].AllowedIpAddress[index];
                if (index == 0)
                {
                    hostipaddress = remoteIpbyteValue.ToString();
                }
                else
                {
                    hostipaddress += "." + remoteIpbyteValue.ToString();
                }
            }
            //from connection running details retrive combobox index 
            if (host.Host == hostipaddress)
            {
                indexnumber = cmbRemoteHostNumber.Items.Count - 1;
            }
            return indexnumber;
        }

        /// <summary>
        /// Update the grids/fonts following changes in the language
        /// </summary>
        private void UpdateMLTManually()
        {
            // Reads the configuration manager instance and discards the result.
            _ = ConfigurationManager.Instance;
            lblRemoteHostNo.Text = xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_FT1A");
            lblReceiveTimeout.Text = xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_FT1A");
            btnDefault.Text = this.xmlResourceManager.GetMLString("DEFAULT_1");
            // These two items become combo indexes 0 ("select") and 1 ("new"), which
            // remoteHostFixedItemsCount and the index checks rely on.
            cmbRemoteHostNumber.Items.Add(xmlResourceManager.GetMLString("SELECT_REMOTE_HOST_0"));
            cmbRemoteHostNumber.Items.Add(xmlResourceManager.GetMLString("NEW_REMOTE_HOST_0"));
        }

        #region Form controls event handling

        /// <summary>
        /// Opens remote host dialog in new mode self insert
        /// </summary>
        /// <param name="sender">Combo Box</param>
        /// <param name="e">System EventArgs</param>
        private void cmbRemoteHostNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // new remote host is added for remote srever
            RemoteHostNewDialog remoteHostNewDialog = new RemoteHostNewDialog(remoteHostListLocal, tagManager);

            try
            {
                // A host dialog is built on every selection change, but it is shown only when the
                // "new" entry is chosen.
                if (cmbRemoteHostNumber.SelectedIndex == 1)
                {
                    if (remoteHostNewDialog.NewModbusTcpHost(portNumberForRemoteIOMaster) == DialogResult.OK)
                    {
                        host = new RemoteHost(remoteHostNewDialog.RemoteHost, (ushort)remoteHostNewDialog.Port, remoteHostNewDialog.Comment, (ushort)remoteHostNewDialog.EthernetPortNumber);
                        remoteHostListLocal.AddRemoteHost(host);
                        string remoteHostItem = remoteHostListLocal.GetNumberOfRemoteHosts() + ": " + host.Host + " (" + host.Port + ")";
                        cmbRemoteHostNumber.Items.Add(remoteHostItem);
                        // count-1 is the 0-based index of the host just appended; Cancel uses it
                        // to remove that host.
                        LocalRemoteHostID = remoteHostListLocal.GetNumberOfRemoteHosts() - 1;
                        // Selecting the new item re-enters this handler with an index of 2 or
                        // more, which does nothing further.
                        cmbRemoteHostNumber.SelectedItem = remoteHostItem;
                    }

                    // Still being on index 1 means the new-host dialog was not confirmed, so the
                    // pending id is cleared.
                    if (cmbRemoteHostNumber.SelectedIndex == 1)
                    {
                        LocalRemoteHostID = DeepCloneHandling;
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions propagate to the caller unchanged.
                throw;
            }

        }

        /// <summary>
        /// Validates the selected remote host and saves the connection settings
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs</param>
        ///
        private void btnOk_Click(object sender, EventArgs e)
        {
            int remoteHostID = 0;
            //Validate and save only if different than the selected combo box remote host ID
            if (cmbRemoteHostNumber.SelectedIndex == 0 || cmbRemoteHostNumber.SelectedIndex == 1)
            {
                string messageTitle = xmlResourceManager.GetMLString("IDS_ERROR");
                MessageBox.Show(xmlResourceManager.GetMLString("REMOTE_HOST_ID_UNCONFIGURED_0"), messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }

            var isDuplicated = false;
            string portNumber = cmbRemoteHostNumber.SelectedItem.ToString();
            int msgConnection = 0;
            // Combo index to 0-based host index, for example 3 becomes 1.
            remoteHostID = cmbRemoteHostNumber.SelectedIndex - remoteHostFixedItemsCount;

            var remotebHostnumber = remoteHostListLocal.GetNumberOfRemoteHosts();

            var remoteHostSelected = remoteHostListLocal.GetRemoteHost(Convert.ToInt16(remoteHostID));
            // The host text must be a literal IP address; IPAddress.Parse throws FormatException
            // otherwise.
            var address = IPAddress.Parse(remoteHostSelected.Host);
            var consetting = connectionSettings;
            var serverNumber = connectionIndex;
            // Sets isDuplicated and msgConnection when another Modbus client connection already
            // uses this host.
            IpAdressRemoteHostValidation(ref isDuplicated, portNumber, ref msgConnection, address, remoteHostID, consetting, serverNumber);

            if (isDuplicated)
            {
                var ipAddress = '(' + address?.ToString() + ')';
                // msgConnection is a 0-based array index, so it is shown as a 1-based connection
                // number.
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("REMOTE_HOST_ERROR"), ipAddress, msgConnection+1), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }

            _ = host.Port;
            connectionSettings[connectionIndex].LocalPortNumber = remoteHostSelected.Port;          
            // Stored 1-based because 0 means no remote host is assigned.
            connectionSettings[connectionIndex].RemoteHostId = Convert.ToByte(remoteHostID + 1);//as zero is save as deafult in plc temporarily adding +1 to send correct RemoteHostId into PLC.
            connectionSettings[connectionIndex].IsIpAdressConfigure = true;

            var timeInSeconds = int.Parse(integerInputReceTimeOut.Value.ToString());

            // Clamps the value to the control's range, which the designer sets to 100 through
            // 25500.
            if (timeInSeconds < integerInputReceTimeOut.MinValue)
            {
                timeInSeconds = integerInputReceTimeOut.MinValue;
            }
            else if (timeInSeconds > integerInputReceTimeOut.MaxValue)
            {
                timeInSeconds = integerInputReceTimeOut.MaxValue;
            }

            // BitConverter yields four bytes in the machine's byte order.
            byte[] receiveTimeout = BitConverter.GetBytes(timeInSeconds);
            connectionSettings[connectionIndex].TimeoutPLC = receiveTimeout;
            // Converts to 100 ms units: 2000 becomes 20 and 25500 becomes 255, the largest byte
            // value. Remainders are dropped, so 1550 becomes 15.
            connectionSettings[connectionIndex].Timeout = (byte)(timeInSeconds / 100);
            connectionSettings[connectionIndex].AllowedIpAddress=address.GetAddressBytes();
            // Clearing the pending id keeps any host added during this session in the list,
            // because Cancel no longer sees an index to remove.
            LocalRemoteHostID = DeepCloneHandling;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Flags the selected host as duplicated when another entry in ModbusClient mode already
        /// has the same RemoteHostId. It compares against testIndex+1 because ids are stored
        /// 1-based, skips the entry being edited and stops at the first match. The loop bound comes
        /// from serverConnections, while the entries read come from the connectionSettings field;
        /// btnOk_Click passes that same array.
        /// </summary>
        private void IpAdressRemoteHostValidation(ref bool isDuplicated, string portNumber, ref int msgConnection, IPAddress address, int testIndex, ConnectionSettings[] serverConnections, int serverNumber)
        {
            for (int i = 0; i < serverConnections.Length; i++)
            {
                if (serverNumber != i && connectionSettings[i].CommunicationModePLC == ConnectionSettings.CommunicationMode.ModbusClient)
                {
                    if (connectionSettings[i].RemoteHostId == testIndex + 1)//as zero is save as deafult in plc temporarily adding +1 to check connection to IOMaster count.
                    {
                        isDuplicated = true;
                        msgConnection = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The Default button set the IoMaster as unselected Remote Host No.
        /// </summary>
        /// <param name="sender">Object of Sender</param>
        /// <param name="e">EventArgs</param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Index 0 does not trigger the new-host dialog. The stored settings stay unchanged
            // until OK is pressed.
            cmbRemoteHostNumber.SelectedIndex = 0;
            integerInputReceTimeOut.Value = DefultTimerValue;
        }
        /// <summary>
        /// ALT + R makes the RemoteHostNumber ComboBox to explode showing all options
        /// </summary>
        /// <param name="msg">
        /// Input message
        /// </param>
        /// <param name="keyData">
        /// Keys data
        /// </param>
        /// <returns>
        /// True if the key is valid
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Always hands the key to the base class as well, so these shortcuts do not mark the
            // key as handled.
            switch (keyData)
            {
                case Keys.R | Keys.Alt:
                    cmbRemoteHostNumber.Focus();
                    cmbRemoteHostNumber.SelectAll();
                    break;

                case Keys.T | Keys.Alt:
                    integerInputReceTimeOut.ControlSetFocus(integerInputReceTimeOut);
                    break;

                case Keys.F1:
                    RemoteIOMasterDlg_HelpButtonClicked(null, null);
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// On Help Button clicked this method will trigger and display the associated help file page.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e"> EventArgs</param>
        private void RemoteIOMasterDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens topic 889 in one of two help files, depending on the PLC type.
            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.FC6AIOConfigurator, 889);
            }
            else
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.ManagingWUPLCProgram, 889);
            }
        }

        /// <summary>
        /// Cancels current selection and closes dialog box
        /// </summary>    
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel has DialogResult Cancel, so the form closes after this handler; here only
            // a host added during the session is removed.
            DeleteCurrentRemoteHostID();
        }

        /// <summary>
        /// The Current RemoteHostId needs to be deleted from the current serverSettings.
        /// </summary>
        private void DeleteCurrentRemoteHostID()
        {
            if (LocalRemoteHostID != DeepCloneHandling)
            {
                // Removes by the index recorded when the host was appended, so it relies on the
                // list not having been reordered since then.
                remoteHostListLocal.RemoveRemoteHostAt(LocalRemoteHostID);
                LocalRemoteHostID = DeepCloneHandling;
            }
        }

        public int DefultTimerValue
        {
            get
            {
                // Always 2000 ms.
                return this.defaultValue;
            }
        }

        public static int LocalRemoteHostID
        {
            get
            {
                return localRemoteHostID;
            }
            set
            {
                localRemoteHostID = value;
            }
        }
        /// <summary>
        ///Connection settings
        /// </summary>
        public int ConnectionSettingsIndex
        {
            get
            {
                // Index of the entry in connectionSettings that this dialog edits.
                return connectionIndex;
            }
            set
            {
                connectionIndex = value;
            }
        }
        /// <summary>
        /// Connection Settings
        /// </summary>
        public ConnectionSettings[] CurrentConnectionSettings
        {
            get
            {
                // Returns the same array the caller supplied, including any changes made by OK or
                // by the constructor's id reset.
                return connectionSettings;
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timeout input is limited to 100 through 25500 ms in steps of 100, which keeps the
        /// value stored by OK, divided by 100, within a byte.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRemoteHostNo = new DevComponents.DotNetBar.LabelX();
            this.cmbRemoteHostNumber = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblReceiveTimeout = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnDefault = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.galleryContainer1 = new DevComponents.DotNetBar.GalleryContainer();
            this.integerInputReceTimeOut = new WindLDR.UserControls.NumericUpDown();
            this.SuspendLayout();
            // 
            // lblRemoteHostNo
            // 
            this.lblRemoteHostNo.AutoSize = true;
            this.lblRemoteHostNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRemoteHostNo.Location = new System.Drawing.Point(12, 24);
            this.lblRemoteHostNo.Name = "lblRemoteHostNo";
            this.lblRemoteHostNo.Size = new System.Drawing.Size(105, 16);
            this.lblRemoteHostNo.TabIndex = 0;
            this.lblRemoteHostNo.Tag = "TXT=&NETWORK_REMOTE_HOST_NO_0;";
            this.lblRemoteHostNo.Text = "&Remote Host No.:";
            // 
            // cmbRemoteHostNumber
            // 
            this.cmbRemoteHostNumber.DisplayMember = "Text";
            this.cmbRemoteHostNumber.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbRemoteHostNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRemoteHostNumber.FormattingEnabled = true;
            this.cmbRemoteHostNumber.ItemHeight = 15;
            this.cmbRemoteHostNumber.Location = new System.Drawing.Point(159, 19);
            this.cmbRemoteHostNumber.MaxDropDownItems = 10;
            this.cmbRemoteHostNumber.Name = "cmbRemoteHostNumber";
            this.cmbRemoteHostNumber.Size = new System.Drawing.Size(203, 21);
            this.cmbRemoteHostNumber.TabIndex = 1;
            this.cmbRemoteHostNumber.SelectedIndexChanged += new EventHandler(this.cmbRemoteHostNumber_SelectedIndexChanged);
            // 
            // lblReceiveTimeout
            // 
            this.lblReceiveTimeout.AutoSize = true;
            this.lblReceiveTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblReceiveTimeout.Location = new System.Drawing.Point(12, 67);
            this.lblReceiveTimeout.Name = "lblReceiveTimeout";
            this.lblReceiveTimeout.Size = new System.Drawing.Size(129, 16);
            this.lblReceiveTimeout.TabIndex = 2;
            this.lblReceiveTimeout.Tag = "TXT=&MASTER_COMMUNICATIONTIMEOUTFT1A_0;";
            this.lblReceiveTimeout.Text = "Receive &Timeout (ms):";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(282, 179);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleRole = AccessibleRole.PushButton;
            this.btnDefault.AutoSize = true;
            this.btnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDefault.Location = new System.Drawing.Point(12, 179);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(80, 22);
            this.btnDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDefault.TabIndex = 6;
            this.btnDefault.Tag = "TXT=DEFAULT_FILE_LOCATION_0;";
            this.btnDefault.Text = "Default";
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = AccessibleRole.PushButton;
            this.btnOk.AutoCheckOnClick = true;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(196, 179);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 22);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // galleryContainer1
            // 
            this.galleryContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.galleryContainer1.EnableGalleryPopup = false;
            this.galleryContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.galleryContainer1.MinimumSize = new System.Drawing.Size(150, 200);
            this.galleryContainer1.MultiLine = false;
            this.galleryContainer1.Name = "galleryContainer1";
            this.galleryContainer1.PopupUsesStandardScrollbars = false;
            // 
            // integerInputReceTimeOut
            // 
            this.integerInputReceTimeOut.ImeMode = ImeMode.Disable;
            this.integerInputReceTimeOut.Increment = 100;
            this.integerInputReceTimeOut.IsContinuosClick = true;
            this.integerInputReceTimeOut.Location = new System.Drawing.Point(291, 64);
            this.integerInputReceTimeOut.MaximumSize = new System.Drawing.Size(32768, 19);
            this.integerInputReceTimeOut.MaxValue = 25500;
            this.integerInputReceTimeOut.MinimumSize = new System.Drawing.Size(0, 19);
            this.integerInputReceTimeOut.MinValue = 100;
            this.integerInputReceTimeOut.Name = "integerInputReceTimeOut";
            this.integerInputReceTimeOut.Size = new System.Drawing.Size(71, 19);
            this.integerInputReceTimeOut.TabIndex = 4;
            this.integerInputReceTimeOut.TextAlign = HorizontalAlignment.Left;
            this.integerInputReceTimeOut.Value = 1000;
            // 
            // RemoteIOMaster
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 213);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.integerInputReceTimeOut);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblReceiveTimeout);
            this.Controls.Add(this.cmbRemoteHostNumber);
            this.Controls.Add(this.lblRemoteHostNo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(380, 251);
            this.MinimizeBox = false;
            this.Name = "RemoteIOMaster";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "TXT=REMOTE_I/O_MASTER_0;";
            this.Text = "Remote I/O Master";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.RemoteIOMasterDlg_HelpButtonClicked);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
