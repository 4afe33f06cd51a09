/*
 * Shows a modal list of Ethernet targets (IP address, port, MAC address, comment) that is filled
 * from IPAddress.ini on Load and written back to IPAddress.ini on OK. The New, Edit, search and
 * double-click actions open input or search dialogs. Their results either overwrite a blank first
 * row or are appended through AddNewRowToGrid, which needs AllowUserToAddRows switched on so the
 * new row lands before the placeholder row. OK validates the selection, rebuilds the file from the
 * grid, and copies the selected row's IP address and port into
 * GlobalObjects.CommSettings.EthernetComm. The column names captured in the constructor are the
 * cell keys used throughout, so they can only be read after InitializeComponent has created the
 * columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This class handles the ip address settings.
    /// </summary>
    public class IPAddressSettings : Form
    {
        #region Private variables

        /// <summary>
        /// Names of the four grid columns, read from the designer columns in the constructor and
        /// used as cell keys by most methods; btnRemove_Click uses the literal names instead, and
        /// btnOk_Click uses column indexes.
        /// </summary>
        readonly string IPAddressColumn = string.Empty;
        readonly string PortNoColumn = string.Empty;
        readonly string MacAddressColumn = string.Empty;
        readonly string CommentColumn = string.Empty;

        /// <summary>
        /// Holds the value last confirmed in the port number dialog; it is passed back into that
        /// dialog the next time it opens.
        /// </summary>
        private string portNumber;
        /// <summary>
        /// Set from the constructor argument and only passed on to IPAddressSearchDialog when the
        /// search button is used.
        /// </summary>
        private bool SearchFormLoadSetAdapter = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView webServerUnitSettingsGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DevComponents.DotNetBar.ButtonX btnNew;
        private DevComponents.DotNetBar.ButtonX btnEdit;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnSearchWebServerUnit;
        private DevComponents.DotNetBar.ButtonX btnConfigureWebServerUnit;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAlwaysUseSelectedIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgColIpAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgColPortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgColMACAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgColComment;
        private DevComponents.DotNetBar.ButtonX btnIPAddressSearch;

        #endregion 

        #region Constructor
        /// <summary>
        /// The column names are captured right after InitializeComponent because the grid columns
        /// do not exist before it; bSetAdapter is only stored for the IP address search dialog.
        /// </summary>
        public IPAddressSettings(bool bSetAdapter = true)
        {
            InitializeComponent();
            IPAddressColumn = webServerUnitSettingsGrid.Columns[0].Name;
            PortNoColumn = webServerUnitSettingsGrid.Columns[1].Name;
            MacAddressColumn = webServerUnitSettingsGrid.Columns[2].Name;
            CommentColumn = webServerUnitSettingsGrid.Columns[3].Name;
            AssignTagPropertyToGrid();
            MultiLanguage.Default.UpdateStrings(this);
            SearchFormLoadSetAdapter = bSetAdapter;

            // When the PLC type has no Ethernet port number, the port column is hidden and its
            // width is added to the comment column, so the visible columns keep the grid's total
            // width.
            if (!PLCTypeDependentFunctionality.Instance.SupportsEthernetPortNumber())
            {
                webServerUnitSettingsGrid.Columns[PortNoColumn].Visible = false;
                webServerUnitSettingsGrid.Columns[CommentColumn].Width += webServerUnitSettingsGrid.Columns[PortNoColumn].Width;
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Adds the content to the WSU dialog's data grid.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event Data</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            InputIpAddress dlg = new InputIpAddress();
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                // A first row whose four cells are all empty is the blank row created on load or
                // left behind by Delete, so it is filled in place rather than adding a second row;
                // UpdateExistingRowInGrid writes to the selected row, which is why row 0 is
                // selected first.
                if (webServerUnitSettingsGrid.Rows.Count != 0 && IsFirstGridRowEmpty())
                {
                    webServerUnitSettingsGrid.Rows[0].Selected = true;
                    UpdateExistingRowInGrid(dlg.txtIPAddress.Text, dlg.txtMACAddress.Text, dlg.PortNumber, dlg.txtComment.Text);
                }
                else
                {
                    // AddNewRowToGrid targets index Rows.Count - 1, which is the placeholder row
                    // only while AllowUserToAddRows is true; it is switched off again so no
                    // trailing empty row stays in the grid.
                    webServerUnitSettingsGrid.AllowUserToAddRows = true;
                    AddNewRowToGrid(dlg.txtIPAddress.Text, dlg.txtMACAddress.Text, dlg.PortNumber, dlg.txtComment.Text);
                    webServerUnitSettingsGrid.AllowUserToAddRows = false;
                }
            }
        }

        /// <summary>
        /// Edits the IP Address settings.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event Data</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            InputIpAddress dlg = new InputIpAddress();
            DataGridViewRow currentEditedRow = null;

            // With no selected row the first row is the one edited.
            if (webServerUnitSettingsGrid.SelectedRows.Count > 0)
            {
                currentEditedRow = webServerUnitSettingsGrid.SelectedRows[0];
            }
            // For empty grid
            else
            {
                currentEditedRow = webServerUnitSettingsGrid.Rows[0];
            }

            // The dialog is prefilled only when the row has a non-empty IP address; a blank row
            // opens an empty dialog.
            if (currentEditedRow != null && currentEditedRow.Cells[IPAddressColumn].Value != null && !string.IsNullOrEmpty(currentEditedRow.Cells[IPAddressColumn].Value.ToString()))
            {
                dlg.txtIPAddress.Text = currentEditedRow.Cells[IPAddressColumn].Value.ToString();
                dlg.PortNumber = currentEditedRow.Cells[PortNoColumn].Value.ToString();
                dlg.txtMACAddress.Text = currentEditedRow.Cells[MacAddressColumn].Value.ToString();
                dlg.txtComment.Text = currentEditedRow.Cells[CommentColumn].Value.ToString();
            }

            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                // IsNewRow can only be true while AllowUserToAddRows is on; otherwise the chosen
                // row is overwritten in place.
                if (currentEditedRow == null || currentEditedRow.IsNewRow)
                {
                    AddNewRowToGrid(dlg.txtIPAddress.Text, dlg.txtMACAddress.Text, dlg.PortNumber, dlg.txtComment.Text);
                }
                else
                {
                    // SetValues follows the grid's column order (IP, port, MAC, comment), unlike
                    // AddNewRowToGrid, whose parameters put MAC before port.
                    currentEditedRow.SetValues(new object[] { dlg.txtIPAddress.Text, dlg.PortNumber, dlg.txtMACAddress.Text, dlg.txtComment.Text });
                }
            }
        }

        /// <summary>
        /// Removes the ip addresses details from the grid
        /// </summary>
        /// <param name="sender">Event Source</param>
        /// <param name="e">Event Data</param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            bool fLastRow = false;

            // With more than one row the selected row is removed outright; with a single row it is
            // blanked instead, so the grid keeps a row that IsFirstGridRowEmpty reports as empty.
            if (1 < webServerUnitSettingsGrid.Rows.Count && 0 < webServerUnitSettingsGrid.SelectedRows.Count)
            {
                if (webServerUnitSettingsGrid.SelectedRows[0].Index == webServerUnitSettingsGrid.Rows.Count - 1)
                {
                    fLastRow = true;
                }
                webServerUnitSettingsGrid.Rows.Remove(webServerUnitSettingsGrid.SelectedRows[0]);

                // Check if the last line has been selected to be removed.
                // If true then set the highlight to the last line while it is removed.
                if (fLastRow == true)
                {
                    // GetLastRow with state None gives the index of the last remaining row, or -1
                    // if none remain; for example, removing index 2 of 3 rows reselects index 1.
                    int iLastRow = webServerUnitSettingsGrid.Rows.GetLastRow(DataGridViewElementStates.None);
                    if (iLastRow != -1)
                    {
                        webServerUnitSettingsGrid.Rows[iLastRow].Selected = true;
                    }
                }
            }
            //Added to handle the case when there are no elements in the data grid and yet the data grid has one empty row
            else if (0 < webServerUnitSettingsGrid.SelectedRows.Count)
            {
                DataGridViewRow Row = webServerUnitSettingsGrid.SelectedRows[0];
                // These literal names match the Name values the designer gives the columns, the
                // same names the *Column fields hold.
                Row.Cells["dgColIpAddress"].Value = string.Empty;
                Row.Cells["dgColPortNo"].Value = string.Empty;
                Row.Cells["dgColMACAddress"].Value = string.Empty;
                Row.Cells["dgColComment"].Value = string.Empty;
            }
        }

        private void btnPortNo_Click(object sender, EventArgs e)
        {
            // The new text is kept only when the port dialog returns OK.
            InputPortNo inputPortNo = new InputPortNo(portNumber);
            if (DialogResult.OK == inputPortNo.ShowDialog(this))
            {
                portNumber = inputPortNo.txtPortNo.Text;
            }
        }

        /// <summary>
        /// Updates the WindLDR and writes the ip address details into the ini file.
        /// </summary>
        /// <param name="sender">Event Source</param>
        /// <param name="e">Event Data</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            XMLResourceManager xmlResMgr = XMLResourceManager.Default;

            // Validate the "always use the selected IP" functionality
            if (chkAlwaysUseSelectedIP.Checked && ((0 == webServerUnitSettingsGrid.SelectedRows.Count) ||
                ((0 < webServerUnitSettingsGrid.SelectedRows.Count) && (string.IsNullOrEmpty(webServerUnitSettingsGrid.SelectedRows[0].Cells[IPAddressColumn].Value.ToString())))))
            {
                // Reached when Always use the selected IP is checked but no row is selected or the
                // selected row's IP cell is empty; the dialog returns early and stays open.
                string strInvalidMessage = xmlResMgr.GetMLString("IDS_INVALID_IP_ADDRESS", "The input IP address is not correct.");
                string strError = xmlResMgr.GetMLString("IDS_Error", "Error");

                MessageBox.Show(strInvalidMessage, strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // The file is deleted and rebuilt from the grid, so sections for rows removed
                // since the last save do not remain in it.
                CommunicationDataSerializer ipSerializer = new CommunicationDataSerializer("IPAddress.ini", "Talvinia", GlobalFunctions.GetWindLDRFolderName());
                if (File.Exists(ipSerializer.IniFilePath))
                {
                    File.Delete(ipSerializer.IniFilePath);
                }
                int Current_Row = 0;
                if (webServerUnitSettingsGrid.SelectedRows.Count > 0)
                {
                    // Current Row is stored 1-based: a selected index of 2 is written as 3, and
                    // IPAddressSettings_Load subtracts one again.
                    Current_Row = webServerUnitSettingsGrid.SelectedRows[0].Index + 1;
                    ipSerializer.WriteValue("IPAddress.ini", "Other Settings", "Current Row", Current_Row.ToString());
                }

                int alwaysUseSelectedIP = 0;
                // Always use the same IP is written only when checked; on load a missing key reads
                // as 0, meaning unchecked.
                if (chkAlwaysUseSelectedIP.Checked)
                {
                    alwaysUseSelectedIP = 1;
                    ipSerializer.WriteValue("IPAddress.ini", "Other Settings", "Always use the same IP", alwaysUseSelectedIP.ToString());
                    ipSerializer.WriteValue("IPAddress.ini", "Other Settings", "Entry Number", webServerUnitSettingsGrid.Rows.Count.ToString());
                }
                else
                {
                    // Entry Number tells the loader how many sections to read; with no rows it is
                    // left out, and the loader then sees -1.
                    if (0 != webServerUnitSettingsGrid.Rows.Count)
                    {
                        ipSerializer.WriteValue("IPAddress.ini", "Other Settings", "Entry Number", webServerUnitSettingsGrid.Rows.Count.ToString());
                    }
                }

                // iIndex numbers the INI sections from 1 while iRowIndex walks the rows from 0; a
                // row whose IP cell is null is skipped but still uses up its section number, so
                // section numbers keep matching row positions.
                for (int iIndex = 1, iRowIndex = 0; iIndex <= webServerUnitSettingsGrid.Rows.Count; iIndex++, iRowIndex++)
                {
                    // To avoid writing entries for empty rows in the grid
                    if (webServerUnitSettingsGrid.Rows[iRowIndex].Cells[0].Value != null)
                    {
                        string IPAddress = webServerUnitSettingsGrid.Rows[iRowIndex].Cells[0].Value.ToString();
                        ipSerializer.WriteValue("IPAddress.ini", "IP Address Settings " + iIndex.ToString(), "IP Address", IPAddress);

                        // The port is written under the PLC type's own key name and, when that
                        // name is different, also under Port Number, so both
                        // ReadPortNumberFromINIFile branches find a value.
                        string strConfiguredPortNoFieldName = PLCTypeDependentFunctionality.Instance.GetConfigurationNameOfPortNumber();
                        string PortNo = webServerUnitSettingsGrid.Rows[iRowIndex].Cells[1].Value.ToString();
                        ipSerializer.WriteValue("IPAddress.ini", "IP Address Settings " + iIndex.ToString(), strConfiguredPortNoFieldName, PortNo);

                        // Write information to port number key as well.
                        if ("Port Number" != strConfiguredPortNoFieldName)
                        {
                            ipSerializer.WriteValue("IPAddress.ini", "IP Address Settings " + iIndex.ToString(), "Port Number", PortNo);
                        }

                        string MACAddress = webServerUnitSettingsGrid.Rows[iRowIndex].Cells[2].Value.ToString();
                        ipSerializer.WriteValue("IPAddress.ini", "IP Address Settings " + iIndex.ToString(), "MAC Address", MACAddress);

                        string Comment = webServerUnitSettingsGrid.Rows[iRowIndex].Cells[3].Value.ToString();
                        ipSerializer.WriteValue("IPAddress.ini", "IP Address Settings " + iIndex.ToString(), "Comment", Comment);
                    }
                }

                // The first selected cell decides which row becomes the active connection; if that
                // cell's value is empty, the PLC type's default Ethernet settings are used instead
                // of the row.
                if (webServerUnitSettingsGrid.SelectedCells.Count >= 1)
                {
                    DataGridViewCell dgCell = webServerUnitSettingsGrid.SelectedCells[0];
                    if (!string.IsNullOrEmpty(dgCell.Value.ToString()))
                    {
                        GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress = webServerUnitSettingsGrid.Rows[dgCell.RowIndex].Cells[0].Value.ToString();
                        // The grid holds the port as text, so it is converted to the integer the
                        // communication settings use.
                        GlobalObjects.CommSettings.EthernetComm.Port = Convert.ToInt32(webServerUnitSettingsGrid.Rows[dgCell.RowIndex].Cells[1].Value);
                        GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP = chkAlwaysUseSelectedIP.Checked;
                    }
                    else
                    {
                        CommunicationSettings.Ethernet Settings = new CommunicationSettings.Ethernet(GlobalFunctions.PLCType);
                        GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress = Settings.SelectedIPAddress;
                        GlobalObjects.CommSettings.EthernetComm.Port = Settings.Port;
                        GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP = chkAlwaysUseSelectedIP.Checked;
                    }
                    // DialogResult becomes OK only when some cell is selected; Close runs in
                    // either case.
                    DialogResult = DialogResult.OK;
                }

                Close();
            }

        }

        /// <summary>
        /// This function reads the port number from the INI file and returns it.
        /// For PLC types where handshake port number is used, it appropriately
        /// reads the port number field and returns it. It returns a string as
        /// the grid expects it to be a string.
        /// </summary>
        /// <param name="iniFile">The INI file lookup.</param>
        /// <param name="index">The index of the row in grid.</param>
        /// <returns>The port number string.</returns>
        public string ReadPortNumberFromINIFile(INIFile iniFile, int index)
        {
            string strPortNoField = iniFile.ReadValue("IP Address Settings " + index.ToString(),
                "Port Number", string.Empty);
            // In the handshake configuration the Handshake Port Number key is used, falling back
            // to the PLC type's default port when that key is missing; any other configuration
            // returns Port Number, which is empty when that key is absent.
            if (PLCTypeDependentFunctionality.Instance.GetConfigurationNameOfPortNumber() ==
                "Handshake Port Number")
            {
                string strHandShakePortNo = iniFile.ReadValue("IP Address Settings " + index.ToString(),
                    "Handshake Port Number", string.Empty);
                if (string.Empty != strHandShakePortNo)
                {
                    return strHandShakePortNo;
                }
                else
                {
                    return PLCTypeDependentFunctionality.Instance.GetEthernetPortSettingDefaultPortNo().ToString();
                }
            }
            else
            {
                return strPortNoField;
            }
        }

        /// <summary>
        /// Loads the content into the data grid from the INI file if it exists.
        /// </summary>
        /// <param name="sender">Event Source</param>
        /// <param name="e">Event Data</param>
        private void IPAddressSettings_Load(object sender, EventArgs e)
        {
            // Information from this ini file is also required to show the list of ethernet devices in the PORT1 node within the hardware window.
            // So this file has been moved from the HardwareInfo folder to the project folder.
            string ipAddressFilePath = Path.GetDirectoryName(LadderSerialiser.INIFilePath) + Path.DirectorySeparatorChar + "IPAddress.ini";
            // The file is read from the folder of LadderSerialiser.INIFilePath, and every value
            // below falls back to its default when the file or key is missing.
            INIFile ipFile = new INIFile(ipAddressFilePath);
            ipFile.ReadSections();

            // -1 means there is no Entry Number key; in that case no sections are read and a
            // single blank row is added further down.
            int EntryNumber = ipFile.ReadValue("Other Settings", "Entry Number", -1);

            if (ipFile.ReadValue("Other Settings", "Always use the same IP", 0) == 1)
            {
                chkAlwaysUseSelectedIP.Checked = true;
            }

            // Current Row is stored 1-based, so a saved 3 becomes row index 2; a value of 0 is
            // left unchanged.
            int intCurrentRow = ipFile.ReadValue("Other Settings", "Current Row", 0);
            if (EntryNumber > 0 && intCurrentRow != 0)
            {
                intCurrentRow--;
            }

            // Kept on while loading so each AddNewRowToGrid call lands before the placeholder row.
            webServerUnitSettingsGrid.AllowUserToAddRows = true;

            for (int iIndex = 1; iIndex <= EntryNumber; iIndex++)
            {
                string strIPAddress = ipFile.ReadValue("IP Address Settings " + iIndex.ToString(), "IP Address", string.Empty);
                string portNo = ReadPortNumberFromINIFile(ipFile, iIndex);
                string strMACAddress = ipFile.ReadValue("IP Address Settings " + iIndex.ToString(), "MAC Address", string.Empty);
                string strComment = ipFile.ReadValue("IP Address Settings " + iIndex.ToString(), "Comment", string.Empty);
                AddNewRowToGrid(strIPAddress, strMACAddress, portNo, strComment);

                // The saved current entry also becomes the global selected IP address as soon as
                // the dialog loads.
                if (intCurrentRow == iIndex - 1)
                {
                    GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress = strIPAddress;
                }
            }

            // Process the Grid requirement
            if (EntryNumber == -1)
            {
                // This blank row is the one IsFirstGridRowEmpty detects and that later New, search
                // or Edit results overwrite.
                AddNewRowToGrid(string.Empty, string.Empty, string.Empty, string.Empty);
                if (webServerUnitSettingsGrid.Rows.Count != 0)
                {
                    webServerUnitSettingsGrid.Rows[0].Selected = false;
                }
            }

            GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP = chkAlwaysUseSelectedIP.Checked;
            webServerUnitSettingsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The saved row is reselected before turning AllowUserToAddRows off, which removes the
            // placeholder row.
            webServerUnitSettingsGrid.Rows[intCurrentRow].Selected = true;
            webServerUnitSettingsGrid.AllowUserToAddRows = false;

            // A blank first row is left unselected, so pressing OK with Always use the selected IP
            // checked is rejected until a real row is chosen.
            if (IsFirstGridRowEmpty())
            {
                webServerUnitSettingsGrid.Rows[0].Selected = false;
            }
            // Show/hide buttons based on the PLC type.
            btnSearchWebServerUnit.Visible = PLCTypeDependentFunctionality.Instance.SupportsSearchWebServerUnit();
            // The web server unit and IP address search buttons are shown or hidden according to
            // what the PLC type supports.
            btnConfigureWebServerUnit.Visible = PLCTypeDependentFunctionality.Instance.SupportsConfigureWebServerUnit();
            btnIPAddressSearch.Visible = PLCTypeDependentFunctionality.Instance.SupportsSearchIPAddress();
        }

        private void btnSearchWebServerUnit_Click(object sender, EventArgs e)
        {
            SearchWebServerUnit searchDevice = new SearchWebServerUnit();
            string iPAddress = string.Empty;
            string macAddress = string.Empty;
            // Results from this search carry no port, so this fixed port number is filled in and
            // the comment is left empty.
            string port = 2101.ToString();
            string comment = string.Empty;
            if (DialogResult.OK == searchDevice.ShowSWSDialog(ref iPAddress, ref macAddress))
            {
                // IsFirstGridRowEmpty returns false for an empty grid, so the empty case falls
                // through to adding a row.
                if (IsFirstGridRowEmpty())
                {
                    webServerUnitSettingsGrid.Rows[0].Selected = true;
                    UpdateExistingRowInGrid(iPAddress, macAddress, port, comment);
                }
                else
                {
                    webServerUnitSettingsGrid.AllowUserToAddRows = true;
                    AddNewRowToGrid(iPAddress, macAddress, port, comment);
                    webServerUnitSettingsGrid.AllowUserToAddRows = false;
                }
            }
        }

        private void btnConfigureWebServerUnit_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                myProcess.StartInfo.FileName = "http://";
                if (webServerUnitSettingsGrid.SelectedCells.Count >= 1)
                {
                    DataGridViewCell dgCell = webServerUnitSettingsGrid.SelectedCells[0];

                    myProcess.StartInfo.FileName += webServerUnitSettingsGrid.Rows[dgCell.RowIndex].Cells[0].Value?.ToString();
                }
                myProcess.Start();
            }
            catch (Exception f)
            {

                // Any failure to start the process is shown to the user instead of being thrown.
                MessageBox.Show(f.Message);
            }

        }

        /// <summary>
        /// Also called from ProcessCmdKey with null arguments, which this handler does not use.
        /// </summary>
        private void IPAddressSettings_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Show the Help File for the dialog
            GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, 837);
        }

        private void IPAddressSettings_Shown(object sender, EventArgs e)
        {
            // Focus starts on OK instead of the grid once the form is shown.
            btnOk.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 is handled here before the focused control receives it and opens the same help as
            // the title-bar help button.
            if (keyData == Keys.F1)
            {
                IPAddressSettings_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dgWSUSettings_DoubleClick(object sender, EventArgs e)
        {
            // The current cell's row prefills the dialog, but the result is written through
            // UpdateExistingRowInGrid, which targets SelectedRows[0], not this row by index.
            DataGridViewRow dgViewRow = webServerUnitSettingsGrid.Rows[webServerUnitSettingsGrid.CurrentCell.RowIndex];
            InputIpAddress dlgEditRow = new InputIpAddress(dgViewRow.Cells[IPAddressColumn].Value.ToString(), dgViewRow.Cells[PortNoColumn].Value.ToString(), dgViewRow.Cells[MacAddressColumn].Value.ToString(), dgViewRow.Cells[CommentColumn].Value.ToString());
            DialogResult dlgResult = dlgEditRow.ShowDialog(this);
            if (dlgResult == DialogResult.OK)
            {
                webServerUnitSettingsGrid.AllowUserToAddRows = true;
                UpdateExistingRowInGrid(dlgEditRow.txtIPAddress.Text, dlgEditRow.txtMACAddress.Text, dlgEditRow.PortNumber, dlgEditRow.txtComment.Text);
                webServerUnitSettingsGrid.AllowUserToAddRows = false;
            }
        }

        private void IPAddressSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close whose reason is None is cancelled; closes with any other reason go
            // ahead.
            if (e.CloseReason == CloseReason.None)
            {
                e.Cancel = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnIPAddressSearch_Click(object sender, EventArgs e)
        {
            IPAddressSearchDialog dlg = new IPAddressSearchDialog(SearchFormLoadSetAdapter);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // An empty IP address from the search is ignored; otherwise a blank first row is
                // filled, and if there is none a new row is appended.
                if (webServerUnitSettingsGrid.Rows.Count != 0 && IsFirstGridRowEmpty() && !string.IsNullOrEmpty(dlg.IPAddress))
                {
                    webServerUnitSettingsGrid.Rows[0].Selected = true;
                    UpdateExistingRowInGrid(dlg.IPAddress, dlg.MACAddress, dlg.PortNumber, "");

                }
                else if (!string.IsNullOrEmpty(dlg.IPAddress))
                {
                    webServerUnitSettingsGrid.AllowUserToAddRows = true;
                    AddNewRowToGrid(dlg.IPAddress, dlg.MACAddress, dlg.PortNumber, "");
                    webServerUnitSettingsGrid.AllowUserToAddRows = false;
                }
            }
        }

        /// <summary>
        /// Returns true only when the grid has at least one row and all four cells of the first row
        /// are empty strings.
        /// </summary>
        private bool IsFirstGridRowEmpty()
        {
            bool IsRowEmpty = false;
            if (webServerUnitSettingsGrid.Rows.Count != 0)
            {
                DataGridViewRow dRowFirst = webServerUnitSettingsGrid.Rows[0];
                if (string.IsNullOrEmpty(dRowFirst.Cells[IPAddressColumn].Value.ToString()) && string.IsNullOrEmpty(dRowFirst.Cells[PortNoColumn].Value.ToString()) && string.IsNullOrEmpty(dRowFirst.Cells[MacAddressColumn].Value.ToString()) && string.IsNullOrEmpty(dRowFirst.Cells[CommentColumn].Value.ToString()))
                {
                    IsRowEmpty = true;
                }
            }
            return IsRowEmpty;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Add new row to the data grid.
        /// </summary>
        /// <param name="ipAddress">IP Address details</param>
        /// <param name="macAddress">Mac Address details</param>
        /// <param name="port">Port number</param>
        /// <param name="comment">Comments</param>
        public void AddNewRowToGrid(string ipAddress, string macAddress, string port, string comment)
        {
            // The index is taken before Add: with AllowUserToAddRows on, for example, 2 rows plus
            // the placeholder give a Count of 3 and an index of 2; Add inserts the new row at
            // index 2 and pushes the placeholder to 3, so the cells written below belong to the
            // new row.
            int index = webServerUnitSettingsGrid.Rows.Count - 1;

            webServerUnitSettingsGrid.Rows.Add();
            webServerUnitSettingsGrid.Rows[index].Cells[IPAddressColumn].Value = ipAddress;
            webServerUnitSettingsGrid.Rows[index].Cells[PortNoColumn].Value = port;
            webServerUnitSettingsGrid.Rows[index].Cells[MacAddressColumn].Value = macAddress;
            webServerUnitSettingsGrid.Rows[index].Cells[CommentColumn].Value = comment;

            // Make the newly added row selected.
            webServerUnitSettingsGrid.Rows[index].Selected = true;
        }

        /// <summary>
        /// Overwrites the four cells of the first selected row, so callers select a row before
        /// calling.
        /// </summary>
        public void UpdateExistingRowInGrid(string ipAddress, string macAddress, string portNo, string comment)
        {
            webServerUnitSettingsGrid.SelectedRows[0].Cells[IPAddressColumn].Value = ipAddress;
            webServerUnitSettingsGrid.SelectedRows[0].Cells[PortNoColumn].Value = portNo;
            webServerUnitSettingsGrid.SelectedRows[0].Cells[MacAddressColumn].Value = macAddress;
            webServerUnitSettingsGrid.SelectedRows[0].Cells[CommentColumn].Value = comment;
        }

        #endregion

        #region Private methods (grid setup)

        /// <summary>
        /// These tags use the same TXT= form the designer gives the form and buttons, and they are
        /// set before MultiLanguage.Default.UpdateStrings runs in the constructor.
        /// </summary>
        private void AssignTagPropertyToGrid()
        {
            webServerUnitSettingsGrid.Columns[IPAddressColumn].Tag = "TXT=IP_ADDRESS_0;";
            this.webServerUnitSettingsGrid.Columns[PortNoColumn].Tag = "TXT=PORT_NO_0;";
            this.webServerUnitSettingsGrid.Columns[MacAddressColumn].Tag = "TXT=MAC_ADDRESS_0;";
            this.webServerUnitSettingsGrid.Columns[CommentColumn].Tag = "TXT=COMMENT_0;";
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when the designer has created it; the base class then
            // disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order fixes column indexes 0 to 3 as IP, port, MAC and comment, which the
        /// constructor's name capture and btnOk_Click's Cells[0] to Cells[3] rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.webServerUnitSettingsGrid = new System.Windows.Forms.DataGridView();
            this.dgColIpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgColPortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgColMACAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgColComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNew = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnSearchWebServerUnit = new DevComponents.DotNetBar.ButtonX();
            this.btnConfigureWebServerUnit = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.chkAlwaysUseSelectedIP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnIPAddressSearch = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.webServerUnitSettingsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // webServerUnitSettingsGrid
            // 
            this.webServerUnitSettingsGrid.AllowUserToResizeRows = false;
            this.webServerUnitSettingsGrid.BackgroundColor = System.Drawing.Color.White;
            this.webServerUnitSettingsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.webServerUnitSettingsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgColIpAddress,
            this.dgColPortNo,
            this.dgColMACAddress,
            this.dgColComment});
            this.webServerUnitSettingsGrid.Location = new System.Drawing.Point(10, 10);
            this.webServerUnitSettingsGrid.MultiSelect = false;
            this.webServerUnitSettingsGrid.Name = "webServerUnitSettingsGrid";
            this.webServerUnitSettingsGrid.RowHeadersVisible = false;
            this.webServerUnitSettingsGrid.RowTemplate.ReadOnly = true;
            this.webServerUnitSettingsGrid.Size = new System.Drawing.Size(454, 210);
            this.webServerUnitSettingsGrid.TabIndex = 0;
            this.webServerUnitSettingsGrid.DoubleClick += new System.EventHandler(this.dgWSUSettings_DoubleClick);
            // 
            // dgColIpAddress
            // 
            this.dgColIpAddress.HeaderText = "IP address";
            this.dgColIpAddress.Name = "dgColIpAddress";
            this.dgColIpAddress.ReadOnly = true;
            this.dgColIpAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgColIpAddress.Width = 120;
            // 
            // dgColPortNo
            // 
            this.dgColPortNo.HeaderText = "Port No.";
            this.dgColPortNo.Name = "dgColPortNo";
            this.dgColPortNo.Width = 85;
            // 
            // dgColMACAddress
            // 
            this.dgColMACAddress.HeaderText = "MAC address";
            this.dgColMACAddress.Name = "dgColMACAddress";
            this.dgColMACAddress.ReadOnly = true;
            this.dgColMACAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgColMACAddress.Width = 110;
            // 
            // dgColComment
            // 
            this.dgColComment.HeaderText = "Comment";
            this.dgColComment.Name = "dgColComment";
            this.dgColComment.ReadOnly = true;
            this.dgColComment.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgColComment.Width = 135;
            // 
            // btnNew
            // 
            this.btnNew.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNew.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNew.Location = new System.Drawing.Point(474, 10);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(180, 24);
            this.btnNew.TabIndex = 1;
            this.btnNew.Tag = "TXT=NEW_0;";
            this.btnNew.Text = "&New";
            this.btnNew.ThemeAware = true;
            this.btnNew.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEdit.Location = new System.Drawing.Point(474, 40);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(180, 24);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Tag = "TXT=EDIT_1;";
            this.btnEdit.Text = "&Edit";
            this.btnEdit.ThemeAware = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(474, 70);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(180, 24);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Tag = "TXT=DELETE_1;";
            this.btnDelete.Text = "&Delete";
            this.btnDelete.ThemeAware = true;
            this.btnDelete.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnSearchWebServerUnit
            // 
            this.btnSearchWebServerUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearchWebServerUnit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSearchWebServerUnit.Location = new System.Drawing.Point(474, 100);
            this.btnSearchWebServerUnit.Name = "btnSearchWebServerUnit";
            this.btnSearchWebServerUnit.Size = new System.Drawing.Size(180, 24);
            this.btnSearchWebServerUnit.TabIndex = 4;
            this.btnSearchWebServerUnit.Tag = "TXT=SEARCH_WEB_SERVER_UNIT_1;";
            this.btnSearchWebServerUnit.Text = "&Search Web Server Unit";
            this.btnSearchWebServerUnit.ThemeAware = true;
            this.btnSearchWebServerUnit.Click += new System.EventHandler(this.btnSearchWebServerUnit_Click);
            // 
            // btnConfigureWebServerUnit
            // 
            this.btnConfigureWebServerUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigureWebServerUnit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConfigureWebServerUnit.Location = new System.Drawing.Point(474, 130);
            this.btnConfigureWebServerUnit.Name = "btnConfigureWebServerUnit";
            this.btnConfigureWebServerUnit.Size = new System.Drawing.Size(180, 24);
            this.btnConfigureWebServerUnit.TabIndex = 5;
            this.btnConfigureWebServerUnit.Tag = "TXT=CONFIGURE_WEB_SERVER_UNIT_0;";
            this.btnConfigureWebServerUnit.Text = "&Configure Web Server Unit";
            this.btnConfigureWebServerUnit.ThemeAware = true;
            this.btnConfigureWebServerUnit.Click += new System.EventHandler(this.btnConfigureWebServerUnit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(573, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(487, 250);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 8;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkAlwaysUseSelectedIP
            // 
            this.chkAlwaysUseSelectedIP.AutoSize = true;
            this.chkAlwaysUseSelectedIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAlwaysUseSelectedIP.Location = new System.Drawing.Point(12, 226);
            this.chkAlwaysUseSelectedIP.Name = "chkAlwaysUseSelectedIP";
            this.chkAlwaysUseSelectedIP.Size = new System.Drawing.Size(440, 17);
            this.chkAlwaysUseSelectedIP.TabIndex = 7;
            this.chkAlwaysUseSelectedIP.Tag = "TXT=ALWAYS_USE_SELECTED_IP_0;";
            this.chkAlwaysUseSelectedIP.Text = "&Always use the selected IP address to monitor, upload, or download the programs.";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "IP address";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 120;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Port No.";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 75;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "MAC address";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Comment";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.Width = 135;
            // 
            // btnIPAddressSearch
            // 
            this.btnIPAddressSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIPAddressSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnIPAddressSearch.Location = new System.Drawing.Point(474, 160);
            this.btnIPAddressSearch.Name = "btnIPAddressSearch";
            this.btnIPAddressSearch.Size = new System.Drawing.Size(180, 24);
            this.btnIPAddressSearch.TabIndex = 6;
            this.btnIPAddressSearch.Tag = "TXT=SEARCH_0;";
            this.btnIPAddressSearch.Text = "&Search";
            this.btnIPAddressSearch.ThemeAware = true;
            this.btnIPAddressSearch.Click += new System.EventHandler(this.btnIPAddressSearch_Click);
            // 
            // IPAddressSettings
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(663, 286);
            this.Controls.Add(this.btnIPAddressSearch);
            this.Controls.Add(this.chkAlwaysUseSelectedIP);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnConfigureWebServerUnit);
            this.Controls.Add(this.btnSearchWebServerUnit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.webServerUnitSettingsGrid);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPAddressSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=IP_ADDRESS_SETTINGS_1;";
            this.Text = "IP Address Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.IPAddressSettings_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IPAddressSettings_FormClosing);
            this.Load += new System.EventHandler(this.IPAddressSettings_Load);
            this.Shown += new System.EventHandler(this.IPAddressSettings_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.webServerUnitSettingsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
