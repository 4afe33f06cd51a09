/*
 * Edits the remote I/O slave configuration for an FT1A controller and moves it between the form,
 * an .frs code file and a connected controller. The settings cover network addressing (DHCP or a
 * static IP address, subnet mask and gateway), connection port 0 (local port, master timeout and
 * master IP address) and an analog/digital type and filter for each input. Save and Download take
 * the values from the controls, write them into the FAS_FT1A of a new Ladder and serialise it with
 * LadderSerialiser.WriteCodeFile. Download then sends that file through the protocol. Open and
 * Upload go the other way: they read a code file into a Ladder and copy its FAS_FT1A back into the
 * controls. The input grid is rebuilt by LoadGridSetting each time the PLC type combo changes.
 * Because of that, both load paths set the combo before they fill the grid, or the rows would be
 * rebuilt and their values lost.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using CommonInterfaces;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.ResourceManagement;
using WindLDR.PLCCommunication;
using WindLDR.Serialization;
using WindLDR.TagManager;
using WLRNV4CommonDialog.Controls.IPAddressControlLib;

namespace WindLDR.DialogManager
{
    public partial class RemoteIOSlaveConfiguration : Form
    {
        // PInvoke to native win32 function SetFocus() declared.
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern IntPtr SetFocus(IntPtr hWnd);
        public FAS_FT1A localFas;

        /// <summary>
        /// Grid column indexes, in the order the designer adds the columns: Address, Type, Filter.
        /// Some loops below test the literal indexes 1 and 2, which are these same Type and Filter
        /// columns.
        /// </summary>
        public const int ColAddress = 0;
        public const int ColType = 1;
        public const int ColFilter = 2;
        /// <summary>
        /// SelectedIndex value of a combo box with no item selected.
        /// </summary>
        private const int ComboBoxDefaultValue = -1;

        /// <summary>
        /// Protocol for the controller, shared by upload and download. Each of them reassigns it
        /// before use.
        /// </summary>
        private IProtocol protocol;
        private const int PLC = 0;
        private const int LOADER = 1;

        /// <summary>
        /// Download type codes. DownloadProgram always sends DOWNLOAD_ASCII.
        /// </summary>
        private const int DOWNLOAD_ASCII = 0;
        private const int DOWNLOAD_BINARY = 1;
        private bool isDownloadSuccessful;

        /// <summary>
        /// Static, so it is shared by every instance of the dialog, and each constructor call
        /// overwrites it. Download writes its .frs file next to this path.
        /// </summary>
        private static string fileNameDownload = string.Empty;
        /// <summary>
        /// Starting text of all four address controls. Validation rejects this value for the fields
        /// it requires.
        /// </summary>
        private static string defaultValueForIPAddress = "0.0.0.0";
        /// <summary>
        /// PLC type last chosen by Save or Download, as returned by SetCurrentLocalPLC.
        /// </summary>
        private EnumPLCTypes localEnumType;
        /// <summary>
        /// Converts the timeout between milliseconds on screen and the byte stored in the settings.
        /// For example, 2000 ms is stored as 20, and 20 is shown again as 2000 ms. Integer division
        /// drops the remainder, so 2050 ms is stored as 20 and reloads as 2000 ms. The input's
        /// range of 100 to 25500 maps to 1 to 255, which fits in a byte.
        /// </summary>
        private const int timeoutDivisor = 100;
        /// <summary>
        /// Program most recently read from the controller by Upload.
        /// </summary>
        private ILadder uploadedLadder;

        #region Private constants

        // Structure to store tabcontol tab number and the ctrl that has focus in the tab
        private class TabControlSelection
        {
            public Control _ctrl;
            public TabPage _tbPage;
            /// <summary>
            /// Static, so every TabControlSelection uses the same tab control. RegisterShortcutKeys
            /// must set it before any SelectControl call, or assigning SelectedTab would
            /// dereference null.
            /// </summary>
            public static System.Windows.Forms.TabControl _tabControl;

            /// <summary>
            /// Brings up the page that holds the target control, then focuses that control. The
            /// page is selected first because a control on a hidden tab page cannot take focus.
            /// </summary>
            public void SelectControl()
            {
                if (_tbPage != null)
                {
                    _tabControl.SelectedTab = _tbPage;
                }

                if (_ctrl != null)
                {
                    _ctrl.Focus();

                    // The IP-mode options are CheckBoxX controls in radio-button style. Checking
                    // the one the shortcut targets selects that mode at once, which also fires
                    // rdbDHCPSettings_CheckedChanged.
                    if (_ctrl is CheckBoxX)
                    {
                        ((CheckBoxX)_ctrl).Checked = true;
                    }
                }
            }
        }

        // Dictionary collection to store shortcut keys and respective controls for activation
        private Dictionary<Keys, TabControlSelection> commandCollection = new Dictionary<Keys, TabControlSelection>();

        /// <summary>
        /// Symbol table filled when an uploaded code file is read. It is kept with uploadedLadder.
        /// </summary>
        private ISymbolTable uploadedSymbolTable;

        #endregion Private constants

        private int[] _InputSettgingFilter = new[] { 10, 10, 10, 10, 10, 10, 10, 10 };
        /// <summary>
        /// Source of every user-visible string, message and grid label in this dialog.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// PLC type whose input rows the grid shows when the dialog opens.
        /// </summary>
        private EnumPLCTypes defaultPLCForRemoteIO = EnumPLCTypes.FT1A_X24;

        /// <summary>
        /// Temporary path that Upload asks the protocol to write the uploaded code file to, and
        /// then reads back.
        /// </summary>
        private string uploadFileName = string.Empty;

        #region Constructure

        /// <summary>
        /// Remote IO Slave Configuration Constructor
        /// </summary>
        public RemoteIOSlaveConfiguration(string fileNameforDownload)
        {
            // InitializeComponent must run first because every later step uses the controls it
            // creates.
            InitializeComponent();
            fileNameDownload = fileNameforDownload;

            // Applies the localized strings to the form's controls before defaults and grid labels
            // are set.
            MultiLanguage.Default.UpdateStrings(this);
            DefaultAssignValues();
            // Builds the first set of input rows. On this first call the combo has no selection,
            // so LoadGridSetting also selects its first item.
            LoadGridSetting(defaultPLCForRemoteIO);
            // Dictionary.Add throws on a duplicate key, so each Alt combination can be registered
            // only once. This method runs only from the constructor.
            RegisterShortcutKeys();
        }

        #endregion Constructure

        #region Instance Methods

        #region Private methods

        /// <summary>
        /// Register the shortcut keys and controls to which it must be attached to.
        /// </summary>
        private void RegisterShortcutKeys()
        {
            // Sets the shared tab control that every TabControlSelection switches pages on.
            TabControlSelection._tabControl = tcRemoteIOSlave;

            //Connection tab settings
            commandCollection.Add((Keys.Alt | Keys.P), new TabControlSelection { _ctrl = cbxPlcType, _tbPage = tabNetworkSettings });
            // Alt+B and Alt+F check the DHCP option and the static-address option. SelectControl
            // checks any CheckBoxX it focuses.
            commandCollection.Add((Keys.Alt | Keys.B), new TabControlSelection { _ctrl = rdbObtainIPAddress, _tbPage = tabNetworkSettings });
            commandCollection.Add((Keys.Alt | Keys.F), new TabControlSelection { _ctrl = rdbUseIpAddress, _tbPage = tabNetworkSettings });
            commandCollection.Add((Keys.Alt | Keys.I), new TabControlSelection { _ctrl = ipAddress, _tbPage = tabNetworkSettings });
            commandCollection.Add((Keys.Alt | Keys.N), new TabControlSelection { _ctrl = ipAddressSubnetMask, _tbPage = tabNetworkSettings });
            commandCollection.Add((Keys.Alt | Keys.G), new TabControlSelection { _ctrl = ipAddressDefaultGateway, _tbPage = tabNetworkSettings });
            commandCollection.Add((Keys.Alt | Keys.L), new TabControlSelection { _ctrl = localHostPortNo, _tbPage = tabNetworkSettings });
            commandCollection.Add((Keys.Alt | Keys.T), new TabControlSelection { _ctrl = masterCommunicationTimeout, _tbPage = tabNetworkSettings });
            commandCollection.Add((Keys.Alt | Keys.M), new TabControlSelection { _ctrl = txtMasterIPAddress, _tbPage = tabNetworkSettings });
            // Alt+A is the only shortcut on the Inputs Settings page. It switches to that tab and
            // focuses the input grid.
            commandCollection.Add((Keys.Alt | Keys.A), new TabControlSelection { _ctrl = dgvViewADInput, _tbPage = tabInputsSettings });
        }

        /// <summary>
        /// Open  file Click
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Open replaces the values on screen, so the user confirms that first.
            var message = xmlResourceManager.GetMLString("CONFIRMATION_MESSGAE_0");
            var msgTitle = xmlResourceManager.GetMLString("IDS_Warning");
            var opnfilecom = new OpenFileDialog();
            try
            {
                if (DialogResult.Yes == MessageBox.Show(message, msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The filter shows only files with the .frs pattern. The extension is still
                    // checked again below.
                    opnfilecom.Filter = xmlResourceManager.GetMLString("RIS_FILE_0") + "|*.frs";
                    if (opnfilecom.ShowDialog().Equals(DialogResult.OK))
                    {
                        var ext = Path.GetExtension(opnfilecom.FileName);
                        // The extension comparison is case-sensitive, so a name ending in ".FRS"
                        // goes to the invalid-file message in the else branch.
                        if (File.Exists(opnfilecom.FileName) && ext == ".frs")
                        {
                            var io = File.Open(opnfilecom.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            var codeFileData = new List<byte>();
                            // Copies the stream into a byte list one byte at a time, for io.Length
                            // bytes.
                            for (var i = 0; io.Length > i; i++)
                            {
                                codeFileData.Add(Convert.ToByte(io.ReadByte()));
                            }

                            var dataBufferRemoteIOSlave = new DataBuffer();

                            dataBufferRemoteIOSlave.Add(codeFileData.ToArray());
                            var ladderRemoteIOSlave = new Ladder();
                            // The file is read as the remote I/O slave's controller wrote it (as Save
                            // sets it), not as the project's.
                            SetCurrentLocalPLC(ladderRemoteIOSlave);
                            var symbolTable = new SymbolTable(0);

                            // The file's directory is passed as the search path for ReadCodeFile.
                            // If reading fails, nothing on screen changes and no message is shown.
                            if (new LadderSerialiser().ReadCodeFile(dataBufferRemoteIOSlave, symbolTable, ladderRemoteIOSlave, new[] { Path.GetDirectoryName(io.Name) }))
                            {
                                // Sets the PLC type combo from the file before any grid cell is
                                // written. A change of index rebuilds the grid rows for that
                                // model.
                                var localFasObject = SelectPLCType(ladderRemoteIOSlave);
                                // The file is applied only if connection port 0 is in remote I/O
                                // slave mode. If not, that method shows the invalid-file error and
                                // the network and input values stay as they were.
                                if (FasToRemoteIoSlaveConnectionSetting(localFasObject, opnfilecom.FileName))
                                {
                                    FasToRemoteIOSlaveNetworkSetting(localFasObject);
                                    FasToRemoteIOSlaveGridViewSetting(localFasObject);
                                    io.Close();
                                }
                            }
                        }
                        else
                        {
                            // Reached when the chosen file does not exist or does not have the
                            // exact ".frs" extension. The message shows only the file name, not
                            // its folder.
                            var versionName = Path.GetFileName(opnfilecom.FileName);
                            var vstInvaidMessage = string.Format(xmlResourceManager.GetMLString("ERROR_SLAVE_INVAID_FILE_01"),
                                versionName);
                            var messageBoxTitle = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                            MessageBox.Show(vstInvaidMessage, messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while reading or parsing the file ends up here and shows a generic
                // read error with the chosen file's name.
                var readingFileMessage = string.Format(xmlResourceManager.GetMLString("ERROR_READING_FILE_01"), opnfilecom.SafeFileName);
                string messageBoxTitle = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                MessageBox.Show(readingFileMessage, messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the FT1A settings of the loaded ladder and sets the combo to the matching model.
        /// The casts assume the ladder's controller is an FT1A.
        /// </summary>
        private FAS_FT1A SelectPLCType(ILadder ladderRemoteIOSlave)
        {
            var localFasObject = (FAS_FT1A)ladderRemoteIOSlave.GetPlc().GetFunctionAreaSettings();
            // Only the 24, 40 and 48 models move the combo. For any other type the current
            // selection is kept.
            switch (localFasObject.GetPLCTypeAsEnum())
            {
                case EnumPLCTypes.FT1A_X24:
                    cbxPlcType.SelectedIndex = 0;
                    break;

                case EnumPLCTypes.FT1A_X40:
                    cbxPlcType.SelectedIndex = 1;
                    break;

                case EnumPLCTypes.FT1A_X48:
                    cbxPlcType.SelectedIndex = 2;
                    break;
            }

            return localFasObject;
        }

        /// <summary>
        /// Copies connection port 0 from a loaded file into the connection controls. It returns
        /// false, after showing an error, when that port is not in remote I/O slave mode. This is
        /// how Open rejects an .frs file that is not a slave configuration.
        /// </summary>
        private bool FasToRemoteIoSlaveConnectionSetting(FAS_FT1A localFasObject, string risFileName)
        {
            // Only port 0 holds the slave's settings. ConnectionSettingForRemoteIOSlave puts ports
            // 1 and 2 into PLCLink mode with port number 0.
            var connectionSettings = localFasObject.ConnectionSetting[0];

            if (connectionSettings.CommunicationModePLC == ConnectionSettings.CommunicationMode.RemoteIOSlave)
            {
                txtMasterIPAddress.Text = GlobalFunctions.ConvertByteArrayToIPAddressFormat(connectionSettings.MasterIpAddress);
                // The stored value counts hundreds of milliseconds. For example, a stored 20 is
                // shown as "2000".
                masterCommunicationTimeout.Text = (connectionSettings.Timeout * timeoutDivisor).ToString();
                localHostPortNo.Text = connectionSettings.LocalPortNumber.ToString();
                connectionSettings.CommunicationModePLC = ConnectionSettings.CommunicationMode.RemoteIOSlave;
                return true;
            }
            else
            {
                var versionName = Path.GetFileName(risFileName);
                var vstInvaidMessage = string.Format(xmlResourceManager.GetMLString("ERROR_SLAVE_INVAID_FILE_01"),
                    versionName);
                string messageBoxTitle = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                MessageBox.Show(vstInvaidMessage, messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// To Assign the values from ris File to Network Settings Screen
        /// </summary>
        private void FasToRemoteIOSlaveNetworkSetting(FAS_FT1A localFasObject)
        {
            // A stored 0 means static addressing, and any other value selects DHCP. Checking
            // either option also enables or disables the three address fields through the
            // CheckedChanged handler.
            if (localFasObject.NetworkDhcpIp == 0)
            {
                rdbUseIpAddress.Checked = true;
            }
            else
            {
                rdbObtainIPAddress.Checked = true;
            }

            // The three fields are loaded in either mode, so a DHCP file still shows the static
            // addresses it contains.
            ipAddress.SetAddressBytes(localFasObject.NetworkIpAddress);
            ipAddressSubnetMask.SetAddressBytes(localFasObject.NetworkSubnetMask);
            ipAddressDefaultGateway.SetAddressBytes(localFasObject.NetworkDefaultGateway);
        }

        /// <summary>
        /// To Assign the values from ris File to InputSetting Screen
        /// </summary>
        private void FasToRemoteIOSlaveGridViewSetting(FAS_FT1A localFasObject)
        {
            // Row index into AnalogDigitalSetting. It rises once per grid row, so the grid must
            // not have more rows than the file has settings.
            var row = 0;
            var resourceAnalog = xmlResourceManager.GetMLString("INPUT_SETTING_ANALOG_01");
            var resourceDigital = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01");

            // The grid must already have the row count for the file's model. SelectPLCType ensures
            // that by running first.
            foreach (DataGridViewRow rows in dgvViewADInput.Rows)
            {
                foreach (DataGridViewCell cell in rows.Cells)
                {
                    // Type column. A selection of 0 shows the localized "analog" text and any
                    // other value shows "digital". Save maps these texts back to 0 and 128.
                    if (cell.ColumnIndex == 1)
                    {
                        var input = localFasObject.AnalogDigitalSetting[row].selection == 0 ? resourceAnalog : resourceDigital;
                        cell.Value = input;
                    }
                    else if (cell.ColumnIndex == 2)
                    {
                        cell.Value = localFasObject.AnalogDigitalSetting[row].filter.ToString();
                        // 128 is the digital value that Save writes. Digital inputs get a locked
                        // grey filter cell, and any other selection gets an editable white one.
                        // This is the same rule that comboBox_SelectedIndexChanged applies when
                        // the user edits the grid.
                        if (localFasObject.AnalogDigitalSetting[row].selection != 128)
                        {
                            cell.ReadOnly = false;
                            cell.Style.BackColor = Color.White;
                            cell.Style.ForeColor = Color.Empty;
                        }
                        else
                        {
                            cell.Style.BackColor = SystemColors.ControlLight;
                            cell.ReadOnly = true;
                            cell.Style.ForeColor = Color.Silver;
                        }
                    }
                }

                row++;
            }
        }

        /// <summary>
        /// ProcessCmdKey
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Registered Alt shortcuts are fully handled here. Returning true stops the key from
            // going on to mnemonic handling or to other controls.
            if (commandCollection.ContainsKey(keyData))
            {
                commandCollection[keyData].SelectControl();
                return true;
            }

            // F1 opens help, but the key then still passes to the base class, so the help button
            // route is not the only one.
            if (keyData == Keys.F1)
            {
                RemoteIOSlaveConfigurationDlg_HelpButtonClicked(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Asks whether to discard the settings. It returns true only when the user answers Yes.
        /// </summary>
        private bool ShowErrorMessageOnClose()
        {
            var message = string.Format(xmlResourceManager.GetMLString("REMOTE_IO_SETTING_LOST_0"));
            var msgTitle = xmlResourceManager.GetMLString("IDS_Warning");
            if (DialogResult.Yes == MessageBox.Show(message, msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Cancel button is clicked, cancel is set accordingly.
        /// </summary>
        private void RemoteIOSlaveConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close: the Close button, the Escape key (btnClose is the
            // CancelButton) and the title bar. Answering No cancels the close and keeps the dialog
            // open.
            if (ShowErrorMessageOnClose())
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Save the Remote I/O Slave Configuration Click
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Created outside the try block so that the catch handler can still name the file.
            var sfMyDialogue = new SaveFileDialog();

            try
            {
                sfMyDialogue.Filter = xmlResourceManager.GetMLString("RIS_FILE_0") + "|*.frs";

                // In static mode, empty octets in the IP address, subnet mask and gateway are
                // filled with "0" before validation. In DHCP mode they are left as typed.
                if (rdbObtainIPAddress.Checked == false)
                {
                    validateEmptyIpAddressAndSubnetMask();
                }

                // The master address is required in both modes, so its empty octets are always
                // filled before the check.
                validateEmptyMasterIPAddress();

                if (ValidateIPAdress())
                {
                    // The && short-circuits, so the file check runs only after the user confirms a
                    // name. That check creates the file if it does not exist.
                    if (sfMyDialogue.ShowDialog().Equals(DialogResult.OK) && CheckWhetherFileIsOpen(sfMyDialogue))
                    {

                        if (sfMyDialogue.FileName != string.Empty)
                        {
                            var ladderRemoteIOSlave = new Ladder();
                            // Builds the ladder for the model chosen in the combo, not for the
                            // project's controller.
                            localEnumType = SetCurrentLocalPLC(ladderRemoteIOSlave);
                            ((IProgramEditor)ladderRemoteIOSlave).FileName = sfMyDialogue.FileName;
                            CodeFileGenerationByRemoteIOSlave(((IProgramEditor)ladderRemoteIOSlave).FileName, ladderRemoteIOSlave, new SymbolTable(0), localEnumType);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                var removedFileName = Path.GetFileName(sfMyDialogue.FileName);
                var fileExistErrMessage = string.Format(xmlResourceManager.GetMLString("ERROR_WRITING_FILE"), removedFileName);
                var messageBoxTitle = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                MessageBox.Show(fileExistErrMessage, messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Tests whether the chosen path can be opened for writing. FileMode.OpenOrCreate creates a
        /// missing file empty and leaves an existing file's content unchanged until WriteCodeFile
        /// overwrites it. An IOException, for example when another process holds the file, shows a
        /// write error and returns false.
        /// </summary>
        private bool CheckWhetherFileIsOpen(SaveFileDialog saveRemoteIOSalveData)
        {
            try
            {
                using (new FileStream(saveRemoteIOSalveData.FileName, FileMode.OpenOrCreate))
                {
                }
                return true;
            }
            catch (IOException)
            {
                var updatedFileName = Path.GetFileName(saveRemoteIOSalveData.FileName);
                var errorMsg = string.Format(xmlResourceManager.GetMLString("ERROR_WRITING_FILE"), updatedFileName);
                var msgTitle = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                MessageBox.Show(errorMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Generates the code file from the Remote IO Slave configuration
        /// </summary>
        private void CodeFileGenerationByRemoteIOSlave(string fileName, ILadder ladderRemoteIOSlave, ISymbolTable symbolTable, EnumPLCTypes localEnumType)
        {
            // Sets the PLC type on the ladder again, so the settings object below belongs to
            // localEnumType even when a caller passes a ladder set up some other way.
            ladderRemoteIOSlave.SetPlc(localEnumType);
            var localFasObject = (FAS_FT1A)ladderRemoteIOSlave.GetPlc().GetFunctionAreaSettings();
            // Puts the settings into their remote I/O slave starting state before the dialog's
            // values are written over it. Calling it after the three setters would overwrite them.
            localFasObject.InitializeFunctionAreaSettingForRemoteIOSlave();
            ConnectionSettingForRemoteIOSlave(localFasObject);
            NetworkSettingForRemoteIoSlave(localFasObject);
            GridViewSettingForRemoteIOSlave(localFasObject);
            // Runs only after the connection, network and input values are all set, so that what
            // it derives from them reflects the dialog. WriteCodeFile then serialises the result
            // to fileName.
            localFasObject.DataMembersToFAS();
            new LadderSerialiser().WriteCodeFile(fileName, ladderRemoteIOSlave, symbolTable, false);
        }

        /// <summary>
        /// Writes each grid row into AnalogDigitalSetting by row position. Type text equal to the
        /// localized analog string becomes 0, and any other text becomes 128 (digital).
        /// </summary>
        private void GridViewSettingForRemoteIOSlave(FAS_FT1A localFASObject)
        {
            var row = 0;
            var resourceAnalog = xmlResourceManager.GetMLString("INPUT_SETTING_ANALOG_01");
            xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01");
            // Digital selection code. The Open and Upload loaders test for this same 128 to decide
            // whether the filter cell is locked.
            const byte digital = 128;
            foreach (DataGridViewRow rows in dgvViewADInput.Rows)
            {
                foreach (DataGridViewCell cell in rows.Cells)
                {
                    if (cell.ColumnIndex == 1)
                    {
                        // The comparison uses the localized analog text, so the resource must give
                        // the same string here as it did when the combo items were added in
                        // LoadGridSetting.
                        if (cell.Value.ToString() == resourceAnalog)
                        {
                            localFASObject.AnalogDigitalSetting[row].selection = 0;
                        }
                        else
                        {
                            localFASObject.AnalogDigitalSetting[row].selection = digital;
                        }
                    }
                    else if (cell.ColumnIndex == 2)
                    {
                        // The Filter column's range of 1 to 255 and the digital default of 3 both
                        // fit in a byte. byte.Parse throws on a value outside 0 to 255, and Save's
                        // catch handler reports that as a write error.
                        localFASObject.AnalogDigitalSetting[row].filter = byte.Parse(cell.Value.ToString());
                        // The Filter column is the last cell of each row, so the row index moves
                        // on once per grid row.
                        row++;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the IP mode and the three addresses from the controls into the settings. DHCP is
        /// stored as 1 and static as 0.
        /// </summary>
        private void NetworkSettingForRemoteIoSlave(FAS_FT1A localFASObject)
        {
            if (rdbObtainIPAddress.Checked)
            {
                localFASObject.NetworkDhcpIp = 1;
            }
            else
            {
                localFASObject.NetworkDhcpIp = 0;
            }

            // The address bytes are stored in both modes, so a DHCP configuration still carries
            // whatever static address was on screen.
            localFASObject.NetworkIpAddress = ipAddress.GetAddressBytes();
            localFASObject.NetworkSubnetMask = ipAddressSubnetMask.GetAddressBytes();
            localFASObject.NetworkDefaultGateway = ipAddressDefaultGateway.GetAddressBytes();
        }

        /// <summary>
        /// Fills the three Ethernet connection slots. Only slot 0 carries the slave settings, and
        /// slots 1 and 2 are put into PLCLink mode with local port 0. ConnectionSetting must
        /// therefore hold at least three entries.
        /// </summary>
        private void ConnectionSettingForRemoteIOSlave(FAS_FT1A localFASObject)
        {
            //Preparing Connection Group
            //Setting Ethernet local Port 0 value
            var connectionSettings = localFASObject.ConnectionSetting[0];
            {
                // Parsing is in range because localHostPortNo only accepts 0 to 65535, which fits
                // a ushort.
                connectionSettings.LocalPortNumber = ushort.Parse(localHostPortNo.Text);
                connectionSettings.AccessControlEnabled = true;
                var timeouts = Int16.Parse((masterCommunicationTimeout.Value / timeoutDivisor).ToString());
                // Milliseconds divided by 100, for example 2000 becomes 20. The maximum, 25500,
                // gives 255, which is the largest value a byte holds.
                connectionSettings.Timeout = (byte)(masterCommunicationTimeout.Value / timeoutDivisor);
                // Static addressing and master IP validation apply only to Save and Download, so
                // Open and Upload can show any four bytes here.
                connectionSettings.MasterIpAddress = txtMasterIPAddress.GetAddressBytes();
                connectionSettings.CommunicationModePLC = ConnectionSettings.CommunicationMode.RemoteIOSlave;
            }

            //Setting Ethernet local Port 1 value
            var connectionSettingsPort1 = localFASObject.ConnectionSetting[1];
            {
                connectionSettingsPort1.LocalPortNumber = 0;
                connectionSettingsPort1.CommunicationModePLC = ConnectionSettings.CommunicationMode.PLCLink;
            }

            //Setting Ethernet local Port 2 value
            var connectionSettingsPort2 = localFASObject.ConnectionSetting[2];
            {
                connectionSettingsPort2.LocalPortNumber = 0;
                connectionSettingsPort2.CommunicationModePLC = ConnectionSettings.CommunicationMode.PLCLink;
            }
        }

        /// <summary>
        /// ValidateIPAdress
        /// </summary>
        private bool ValidateIPAdress()
        {
            string resultMsg;
            var localAddressInvalid = 0;
            var localIpAddress = ipAddress.Text;
            var localSubnetMaskAddress = ipAddressSubnetMask.Text;
            var masterIpAddress = txtMasterIPAddress.Text;

            if (rdbUseIpAddress.Checked)
            {
                if ((localIpAddress == defaultValueForIPAddress) || (localSubnetMaskAddress == defaultValueForIPAddress))
                {
                    resultMsg = xmlResourceManager.GetMLString("CONFIGURE_IP_ADDRESS_SUBNET_MASK_0");
                    var title = xmlResourceManager.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(resultMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    localAddressInvalid = 1;
                    return false;
                }
            }

            if (!(localAddressInvalid == 1 && rdbUseIpAddress.Checked))
            {
                // Checked after the local address, so at most one error message appears per call.
                if (masterIpAddress == defaultValueForIPAddress)
                {
                    resultMsg = xmlResourceManager.GetMLString("CONFIGURE_REMOTE_IO_MASTER_IP_ADDRESS_0");
                    var title = xmlResourceManager.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(resultMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Validation used by Download. It does not fill octets first, so it also rejects a
        /// required field that has any empty octet. After showing the error, it fills those empty
        /// octets with "0".
        /// </summary>
        private bool ValidateIPAdressForDownload()
        {
            string resultMsg;
            var localAddressInvalid = 0;
            var localIpAddress = ipAddress.Text;
            var localSubnetMaskAddress = ipAddressSubnetMask.Text;
            var masterIpAddress = txtMasterIPAddress.Text;

            if (rdbUseIpAddress.Checked)
            {
                // The empty-octet helper can run twice in this condition. It has no side effect on
                // the IP address and subnet mask, and it only fills gateway octets.
                if (((localIpAddress == defaultValueForIPAddress) || (validateEmptyIpAddressAndSubnetMaskForDownload() == false)) || ((localSubnetMaskAddress == defaultValueForIPAddress) || (validateEmptyIpAddressAndSubnetMaskForDownload() == false)))
                {
                    resultMsg = xmlResourceManager.GetMLString("CONFIGURE_IP_ADDRESS_SUBNET_MASK_0");
                    var title = xmlResourceManager.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(resultMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Fills the empty octets after the error is shown, so the next attempt sees
                    // "0" instead of blanks.
                    validateEmptyIpAddressAndSubnetMask();
                    localAddressInvalid = 1;
                    return false;
                }
            }

            if (!(localAddressInvalid == 1 && rdbUseIpAddress.Checked))
            {
                // The master address fails when it is all zeros or has a blank octet.
                if ((masterIpAddress == defaultValueForIPAddress) || (validateEmptyMasterIPAddressForDownload() == false))
                {
                    resultMsg = xmlResourceManager.GetMLString("CONFIGURE_REMOTE_IO_MASTER_IP_ADDRESS_0");
                    string title = xmlResourceManager.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(resultMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Leaves zeros in the blank master octets once the user has been told about
                    // them.
                    validateEmptyMasterIPAddress();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false as soon as any octet control of the IP address or subnet mask is empty.
        /// Only when both are complete does it fill the gateway's empty octets with "0", so a
        /// missing gateway never blocks a download.
        /// </summary>
        private bool validateEmptyIpAddressAndSubnetMaskForDownload()
        {
            for (var j = 0; j < ipAddress.Controls.Count; j++)
            {
                if (ipAddress.Controls[j].Text.Equals(string.Empty))
                {
                    return false;
                }
            }

            for (var j = 0; j < ipAddressSubnetMask.Controls.Count; j++)
            {
                if (ipAddressSubnetMask.Controls[j].Text.Equals(string.Empty))
                {
                    return false;
                }
            }

            // Reached only when the address and mask are complete. The gateway is optional, so its
            // blanks become "0" instead of failing.
            for (var j = 0; j < ipAddressDefaultGateway.Controls.Count; j++)
            {
                if (ipAddressDefaultGateway.Controls[j].Text.Equals(string.Empty))
                {
                    ipAddressDefaultGateway.Controls[j].Text = "0";
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false if any octet of the master address is empty. It never changes the control.
        /// </summary>
        private bool validateEmptyMasterIPAddressForDownload()
        {
            for (var j = 0; j < txtMasterIPAddress.Controls.Count; j++)
            {
                if (txtMasterIPAddress.Controls[j].Text.Equals(string.Empty))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sets every empty octet of the IP address, subnet mask and gateway to "0". Octets that
        /// already have text are left unchanged.
        /// </summary>
        private void validateEmptyIpAddressAndSubnetMask()
        {
            for (var j = 0; j < ipAddress.Controls.Count; j++)
            {
                if (ipAddress.Controls[j].Text.Equals(string.Empty))
                {
                    ipAddress.Controls[j].Text = "0";
                }
            }

            for (var j = 0; j < ipAddressSubnetMask.Controls.Count; j++)
            {
                if (ipAddressSubnetMask.Controls[j].Text.Equals(string.Empty))
                {
                    ipAddressSubnetMask.Controls[j].Text = "0";
                }
            }

            for (var j = 0; j < ipAddressDefaultGateway.Controls.Count; j++)
            {
                if (ipAddressDefaultGateway.Controls[j].Text.Equals(string.Empty))
                {
                    ipAddressDefaultGateway.Controls[j].Text = "0";
                }
            }
        }

        /// <summary>
        /// Sets every empty octet of the master address to "0".
        /// </summary>
        private void validateEmptyMasterIPAddress()
        {
            for (var j = 0; j < txtMasterIPAddress.Controls.Count; j++)
            {
                if (txtMasterIPAddress.Controls[j].Text.Equals(string.Empty))
                {
                    txtMasterIPAddress.Controls[j].Text = "0";
                }
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for both IP-mode options. It fires on the option being
        /// checked and on the one being unchecked.
        /// </summary>
        private void rdbDHCPSettings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnabledDisableIPAdress();
            }
            catch (Exception)
            {
            }
        }

        private void EnabledDisableIPAdress()
        {
            try
            {
                // DHCP disables the three static address fields and static mode enables them. If
                // neither option is checked, the enabled state is left as it is.
                if (rdbObtainIPAddress.Checked)
                {
                    ipAddress.Enabled = false;
                    ipAddressSubnetMask.Enabled = false;
                    ipAddressDefaultGateway.Enabled = false;
                }
                else if (rdbUseIpAddress.Checked)
                {
                    ipAddress.Enabled = true;
                    ipAddressSubnetMask.Enabled = true;
                    ipAddressDefaultGateway.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the input grid for the chosen model. This discards the current types and
        /// filters. An index outside 0 to 2 changes nothing.
        /// </summary>
        private void cbxPlcType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            switch (cbxPlcType.SelectedIndex)
            {
                case 0:
                    LoadGridSetting(EnumPLCTypes.FT1A_X24);
                    break;

                case 1:
                    LoadGridSetting(EnumPLCTypes.FT1A_X40);
                    break;

                case 2:
                    LoadGridSetting(EnumPLCTypes.FT1A_X48);
                    break;
            }
        }

        private void DefaultAssignValues()
        {
            ipAddress.Text = ipAddressSubnetMask.Text = ipAddressDefaultGateway.Text = txtMasterIPAddress.Text = defaultValueForIPAddress;
            btnUpload.Text = xmlResourceManager.GetMLString("UPLOAD_REMOTE_IO");
        }

        /// <summary>
        /// Clears and rebuilds the input grid for currentPLC: 4 rows for the 24 model, 6 for the 40
        /// and 8 for the 48. Every row starts as digital with a locked filter of 3.
        /// </summary>
        private void LoadGridSetting(EnumPLCTypes currentPLC)
        {
            string[] addressLabel = null;

            // Setting the index raises SelectedIndexChanged, which calls this method again for the
            // first model. That inner call builds its rows, and this call then clears them and
            // builds the rows for currentPLC.
            if (cbxPlcType.SelectedIndex == ComboBoxDefaultValue)
            {
                cbxPlcType.SelectedIndex = 0;
            }

            dgvViewADInput.Rows.Clear();

            // Returns null for a model outside 24, 40 and 48. The Length read on the next line
            // would then throw.
            addressLabel = SetFT1AInputConfData(currentPLC, addressLabel);

            // One row per address label. For example, FT1A_X40 gives 6 rows.
            var inputRow = addressLabel.Length;
            dgvViewADInput.Columns[ColAddress].HeaderText = xmlResourceManager.GetMLString("ANALOG_DIGITAL_ADDRESS_0");
            dgvViewADInput.Columns[ColType].HeaderText = xmlResourceManager.GetMLString("ANALOG_DIGITAL_TYPE_0");
            dgvViewADInput.Columns[ColFilter].HeaderText = xmlResourceManager.GetMLString("INPUT_SETTING_FILTER_01") + " (" + xmlResourceManager.GetMLString("INPUT_SETTING_TIMES_01") + ")";
            for (int i = 0; i < inputRow; i++)
            {
                var dataGridViewRow = GetGridRow();
                dgvViewADInput.Rows.Add(dataGridViewRow);
            }

            for (int row = 0; row < inputRow; row++)
            {
                dgvViewADInput.Rows[row].Cells[ColAddress].Value = addressLabel[row];
                dgvViewADInput.Rows[row].Cells[ColAddress].Style.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dgvViewADInput.Rows[row].Cells[ColAddress].Style.BackColor = Color.Silver;
            }

            // Digital is listed first and used as the starting value, to match the locked filter
            // of 3 set below.
            var listItem = new string[] { xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01"), xmlResourceManager.GetMLString("INPUT_SETTING_ANALOG_01") };

            for (var row = 0; row < inputRow; row++)
            {
                ((DataGridViewComboBoxCell)dgvViewADInput.Rows[row].Cells[ColType]).Items.AddRange(listItem);
                ((DataGridViewComboBoxCell)dgvViewADInput.Rows[row].Cells[ColType]).Value = listItem[0];
            }

            // Sizes the grid to show every row without scrolling, since its scroll bars are turned
            // off. 21 matches the row height. For example, 8 rows give 168 pixels plus the header
            // height.
            dgvViewADInput.Height = (dgvViewADInput.Rows.Count * 21) + dgvViewADInput.ColumnHeadersHeight;

            //Calculating the grid size
            var totalWidth = 0;
            // Adds up the cell widths of the first row, which always exists because every model
            // gives at least 4 rows.
            for (var i = 0; i < dgvViewADInput.Columns.Count; i++)
            {
                totalWidth += dgvViewADInput.Rows[0].Cells[i].Size.Width;
            }

            //Sets the actual width of the inputsetting grid according to the width of the column
            dgvViewADInput.Width = totalWidth;

            // A filter of 3, locked and greyed, marks a digital input.
            // comboBox_SelectedIndexChanged sets it back to these values when a row returns to
            // digital.
            for (var row = 0; row < inputRow; row++)
            {
                dgvViewADInput.Rows[row].Cells[ColFilter].Value = 3;
                dgvViewADInput.Rows[row].Frozen = true;
                dgvViewADInput.Rows[row].Cells[ColFilter].Style.BackColor = SystemColors.ControlLight;
                dgvViewADInput.Rows[row].Cells[ColFilter].Style.ForeColor = Color.Silver;
                dgvViewADInput.Rows[row].Cells[ColFilter].ReadOnly = true;
            }

            // Removing the handler before adding it keeps exactly one subscription, however many
            // times the grid is rebuilt.
            dgvViewADInput.EditingControlShowing -= GridViewADInput_EditingControlShowing;

            dgvViewADInput.EditingControlShowing += GridViewADInput_EditingControlShowing;
        }

        /// <summary>
        /// Connects the Type column's editing combo box to comboBox_SelectedIndexChanged, so the
        /// filter cell reacts as soon as the choice changes, without waiting for the edit to be
        /// committed.
        /// </summary>
        private void GridViewADInput_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //Makes sure that the control is only from type combobox.
            if (dgvViewADInput.CurrentCell.ColumnIndex == ColType && e.Control is ComboBox)
            {
                var comboBox = e.Control as System.Windows.Forms.ComboBox;

                // The grid can reuse the same editing control for later edits, so the handler is
                // removed before it is added, leaving a single subscription.
                comboBox.SelectedIndexChanged -= comboBox_SelectedIndexChanged;

                comboBox.SelectedIndexChanged += comboBox_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Maps a model to its input address labels. For any other model, the addressLabel argument
        /// is returned unchanged.
        /// </summary>
        private static string[] SetFT1AInputConfData(EnumPLCTypes currentPLC, string[] addressLabel)
        {
            switch (currentPLC)
            {
                case EnumPLCTypes.FT1A_X24:
                    var ft1a24 = new FT1AInputConfigADaddressX24();
                    addressLabel = new[] { "I0014", "I0015", "I0016", "I0017" };
                    break;

                case EnumPLCTypes.FT1A_X40:
                    var ft1a40 = new FT1AInputConfigADaddressX40();
                    addressLabel = new[] { "I0022", "I0023", "I0024", "I0025", "I0026", "I0027" };
                    break;

                case EnumPLCTypes.FT1A_X48:
                    var ft1a48 = new FT1AInputConfigADaddressX48();
                    addressLabel = new[] { "I0026", "I0027", "I0030", "I0031", "I0032", "I0033", "I0034", "I0035" };
                    break;
            }

            return addressLabel;
        }

        /// <summary>
        /// Applies the type rule to the current row's filter cell. An analog row gets an editable
        /// white cell, and a digital row gets a locked grey cell with a fixed 3.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var currentInputSetting = ((DataGridViewComboBoxEditingControl)sender).EditingControlFormattedValue.ToString();
            var resourceTypeResource = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01");
            // Any text other than the localized digital string is treated as analog.
            if (currentInputSetting != resourceTypeResource)
            {
                var resourceRowIndex = dgvViewADInput.CurrentRow.Index;
                // A row that was digital still holds the default 3, which becomes 10. A filter of
                // any other value is kept.
                if (Int32.Parse(dgvViewADInput.Rows[resourceRowIndex].Cells[ColFilter].Value.ToString()) == 3)
                {
                    dgvViewADInput.Rows[resourceRowIndex].Cells[ColFilter].Value = 10;
                }

                dgvViewADInput.Rows[resourceRowIndex].Cells[ColFilter].Style.BackColor = Color.White;
                dgvViewADInput.Rows[resourceRowIndex].Cells[ColFilter].ReadOnly = false;
                dgvViewADInput.Rows[resourceRowIndex].Cells[ColFilter].Style.ForeColor = Color.Empty;
            }
            else
            {
                // Going back to digital always discards the analog filter and puts back 3.
                var rowIndex = dgvViewADInput.CurrentRow.Index;
                dgvViewADInput.Rows[rowIndex].Cells[ColFilter].Value = 3;
                dgvViewADInput.Rows[rowIndex].Cells[ColFilter].Style.BackColor = SystemColors.ControlLight;
                dgvViewADInput.Rows[rowIndex].Cells[ColFilter].ReadOnly = true;
                dgvViewADInput.Rows[rowIndex].Cells[ColFilter].Style.ForeColor = Color.Silver;
            }
        }

        /// <summary>
        /// Creates an empty, fixed-height row. Its selection colours match the normal colours, so
        /// the selected row shows no highlight.
        /// </summary>
        private DataGridViewRow GetGridRow()
        {
            var dataGridViewRow = new DataGridViewRow
            {
                DefaultCellStyle =
                {
                    BackColor = System.Drawing.Color.White,
                    ForeColor = System.Drawing.SystemColors.ControlText,
                    SelectionBackColor = System.Drawing.Color.White,
                    SelectionForeColor = System.Drawing.SystemColors.ControlText
                },
                Resizable = DataGridViewTriState.False,
                Height = 21
            };
            return dataGridViewRow;
        }

        /// <summary>
        /// Shows the download-failed dialog used when the model on the form does not match the
        /// connected controller.
        /// </summary>
        private void ShowModelSetupDifferError()
        {
            var message = new CommunicationMessageDialog();
            message.InvokeCommunicationMessageDialog(xmlResourceManager.GetMLString("IDS_DownloadFailed"),
                xmlResourceManager.GetMLString("IDS_NGCodeMicroSmartHardwareError"),
                xmlResourceManager.GetMLString("IDS_Download"), false, "Error3D-32bits-32.png");
        }

        /// <summary>
        /// Download: validates, builds the ladder for the chosen model, writes it to an .frs path
        /// derived from the constructor's file name, and sends it. The file is written only after
        /// the user confirms.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateIPAdressForDownload())
                {
                    var ladderRemoteIOSlave = new Ladder();
                    localEnumType = SetCurrentLocalPLC(ladderRemoteIOSlave);
                    // Only the extension of the constructor's path changes. For example,
                    // "Main.dat" becomes "Main.frs" in the same folder.
                    var riskDownloadFileName = Path.ChangeExtension(fileNameDownload, ".frs");
                    ((IProgramEditor)ladderRemoteIOSlave).FileName = riskDownloadFileName;

                    var message = string.Format(xmlResourceManager.GetMLString("Remote_I/O_Slave_Configuration_Warning"));
                    var msgTitle = xmlResourceManager.GetMLString("IDS_Warning");
                    // Answering No leaves the ladder unwritten and nothing is sent.
                    if (DialogResult.Yes == MessageBox.Show(message, msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        CodeFileGenerationByRemoteIOSlave(riskDownloadFileName, ladderRemoteIOSlave, new SymbolTable(0), localEnumType);
                        DownloadProgram(ladderRemoteIOSlave, localEnumType);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion Private methods

        #region EventHandle
        /// <summary>
        /// Upload: reads the program from the connected controller, checks that it is an FT1A 24,
        /// 40 or 48 running as a remote I/O slave, and copies its settings into the form.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            IConnection connection;
            IConnectionManager conMgr = new ConnectionManager();
            // The connection comes from the global communication settings. The finally block
            // closes it on every exit, including the early returns.
            connection = conMgr.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
            bool IsFailedToUpload = false;
            try
            {
                var message = string.Format(xmlResourceManager.GetMLString("CONFIRMATION_MESSGAE_0"));
                var msgTitle = xmlResourceManager.GetMLString("IDS_Warning");
                if (DialogResult.Yes == MessageBox.Show(message, msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Upload is refused through pass-through, and over a serial connection unless
                    // USB CDC is used.
                    if (GlobalObjects.CommSettings.IsPassthrough ||
                        (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Serial && !GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed))
                    {
                        MessageBox.Show(xmlResourceManager.GetMLString("UPLOAD_PASS_THROUGH_UNSUPPORTED_ERROR"), xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    EnumPLCTypes plcConnected = GlobalFunctions.PLCType;

                    // A failed open ends the upload with no message from this method. A null
                    // connection skips the open step.
                    if (connection != null && !connection.Open(true))
                    {
                        return;
                    }

                    // The controller type is asked for through the protocol of the project's PLC
                    // type. It is then used to choose the protocol for the transfer itself.
                    plcConnected = conMgr.GetProtocol(GlobalFunctions.PLCType).GetPlcType();

                    // An undefined type ends the upload with no message.
                    if (EnumPLCTypes.Undefined == plcConnected)
                    {
                        return;
                    }

                    // Only the three FT1A models that the PLC type combo offers are accepted.
                    if (EnumPLCTypes.FT1A_X24 != plcConnected && EnumPLCTypes.FT1A_X40 != plcConnected && EnumPLCTypes.FT1A_X48 != plcConnected)
                    {
                        var InvalidPlcMessage = string.Format(xmlResourceManager.GetMLString("UPLOAD_REMOTE_IO_ERROR_MESSAGE_01"));
                        var MessageBoxTitle = xmlResourceManager.GetMLString("IDS_Error");
                        MessageBox.Show(InvalidPlcMessage, MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    protocol = conMgr.GetProtocol(plcConnected);

                    // Connection and status failures only set a flag here. The slave check below
                    // still runs on the status buffer, and the transfer is skipped when the flag
                    // is set.
                    if (!protocol.MakeConnectionWithPLC(false, true))
                    {
                        IsFailedToUpload = true;
                    }

                    var plcStatus = new byte[50];
                    if (protocol.ReadPLCOperatingStatusWrapper(ref plcStatus) == 0)
                    {
                        IsFailedToUpload = true;
                    }

                    // The controller must report remote I/O slave mode in its status, or the
                    // upload stops with an error.
                    if (!protocol.IsRemoteIOSlave(plcStatus))
                    {
                        var remoteIOSlaveInvalidConnectionMessage = xmlResourceManager.GetMLString("UPLOAD_REMOTE_IO_ERROR_MESSAGE_02");
                        var msgBoxTitle = xmlResourceManager.GetMLString("IDS_Error");
                        MessageBox.Show(remoteIOSlaveInvalidConnectionMessage, msgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // When the connection or status read failed, the method ends here with no
                    // message.
                    if (!IsFailedToUpload)
                    {
                        uploadedLadder = new Ladder();
                        uploadedLadder.SetPlc(plcConnected);
                        var fas = uploadedLadder.GetPlc().GetFunctionAreaSettings() as FAS;

                        //Call for a upload from PLC
                        UploadSettings setting = new UploadSettings();
                        setting.UploadType = 0;

                        // Any MPFSImg2.bin left in the temporary folder is deleted before the
                        // transfer.
                        string uploadMPFSFile = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "MPFSImg2.bin";
                        if (File.Exists(uploadMPFSFile))
                        {
                            File.Delete(uploadMPFSFile);
                        }

                        // The protocol writes the uploaded program to Upload.COD in the temporary
                        // folder, and it is read back from that path after the transfer.
                        setting.UploadFileName = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "Upload.COD";
                        uploadFileName = setting.UploadFileName;

                        if (protocol.UploadProgram(setting))
                        {
                            byte[] uploadedMemory = null;

                            if (File.Exists(uploadFileName))
                            {
                                uploadedMemory = LadderSerialiser.ReadFile(uploadFileName);
                            }

                            var uploadedDataBuffer = new DataBuffer();
                            uploadedDataBuffer.Add(uploadedMemory);
                            var tempSerializer = new LadderSerialiser();
                            uploadedSymbolTable = new SymbolTable(0);

                            // The upload folder is passed as the search path. A parse failure
                            // shows a generic error and the form is left unchanged.
                            if (!tempSerializer.ReadCodeFile(
                                uploadedDataBuffer,
                                uploadedSymbolTable,
                                uploadedLadder,
                                new string[] { Path.GetDirectoryName(uploadFileName) }))
                            {
                                var invalidFileMessage = xmlResourceManager.GetMLString("UNKNOWN_ERROR_0");
                                var errorTitle = xmlResourceManager.GetMLString("IDS_Error");
                                MessageBox.Show(invalidFileMessage, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // The controller was already checked to be an FT1A, so this cast is
                            // expected to succeed.
                            var uploadedFASObject = (FAS_FT1A)uploadedLadder.GetPlc().GetFunctionAreaSettings();
                            ConnectionSettingForRemoteIOSlav(uploadedFASObject);
                            // The PLC type is set before the grid is filled, because a change of
                            // index rebuilds the rows for the uploaded model. Setting it the other
                            // way round would wipe the uploaded input values.
                            PlcTypeSettingForRemoteIOSlave(uploadedFASObject);
                            NetworkSettingForRemoteIoSlav(uploadedFASObject);
                            GridViewSettingForRemoteIOSlav(uploadedFASObject);
                            var remoteIOSuccessfulMessage = xmlResourceManager.GetMLString("UPLOAD_REMOTE_IO_SUCCESS_MESSAGE");
                            var remoteIOTitle = xmlResourceManager.GetMLString("REMOTEI/OSLAVECONFIGURATION_0");
                            MessageBox.Show(remoteIOSuccessfulMessage, remoteIOTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception exception)
            {

            }
            finally
            {
                connection.Close();
            }
        }

        #endregion

        /// <summary>
        /// Connection Setting
        /// </summary>
        private void ConnectionSettingForRemoteIOSlav(FAS_FT1A uploadedFASObject)
        {
            // Copies slot 0 of the uploaded settings into the port, timeout and master address
            // controls.
            var connectionSettings = uploadedFASObject.ConnectionSetting[0];
            {
                localHostPortNo.Text = connectionSettings.LocalPortNumber.ToString();
                // The stored value counts hundreds of milliseconds. For example, 25 is shown as
                // 2500.
                masterCommunicationTimeout.Value = connectionSettings.Timeout * timeoutDivisor;
                // Builds dotted text from the first four bytes: bytes a, b, c and d become
                // "a.b.c.d".
                var masterIP = connectionSettings.MasterIpAddress[0] + "." + connectionSettings.MasterIpAddress[1] + "." +
                               connectionSettings.MasterIpAddress[2] + "." + connectionSettings.MasterIpAddress[3];
                txtMasterIPAddress.Text = masterIP;
                connectionSettings.CommunicationModePLC = ConnectionSettings.CommunicationMode.RemoteIOSlave;
            }
        }

        /// <summary>
        /// Selects the combo item for the uploaded model. Any other type leaves the selection
        /// unchanged.
        /// </summary>
        private void PlcTypeSettingForRemoteIOSlave(FAS_FT1A uploadedFASObject)
        {
            switch (uploadedFASObject.GetPLCTypeAsEnum())
            {
                case EnumPLCTypes.FT1A_X24:
                    cbxPlcType.SelectedIndex = 0;
                    break;

                case EnumPLCTypes.FT1A_X40:
                    cbxPlcType.SelectedIndex = 1;
                    break;

                case EnumPLCTypes.FT1A_X48:
                    cbxPlcType.SelectedIndex = 2;
                    break;
            }
        }

        /// <summary>
        /// Network Setting
        /// </summary>
        private void NetworkSettingForRemoteIoSlav(FAS_FT1A uploadedFASObject)
        {
            // Only a stored 1 selects DHCP, and any other value selects static addressing. Open
            // instead treats any non-zero value as DHCP.
            byte checkDhcp = uploadedFASObject.NetworkDhcpIp;
            byte dhcpEnable = 1;
            if (dhcpEnable.Equals(checkDhcp))
            {
                rdbObtainIPAddress.Checked = true;
            }
            else
            {
                rdbUseIpAddress.Checked = true;
            }

            // Each address is built as dotted text from its first four bytes and assigned through
            // Text.
            var ipAddresses = uploadedFASObject.NetworkIpAddress[0] + "." + uploadedFASObject.NetworkIpAddress[1] + "." + uploadedFASObject.NetworkIpAddress[2] + "." + uploadedFASObject.NetworkIpAddress[3];
            this.ipAddress.Text = ipAddresses;
            var subnetmask = uploadedFASObject.NetworkSubnetMask[0] + "." + uploadedFASObject.NetworkSubnetMask[1] + "." + uploadedFASObject.NetworkSubnetMask[2] + "." + uploadedFASObject.NetworkSubnetMask[3];
            this.ipAddressSubnetMask.Text = subnetmask;
            var defaultgateway = uploadedFASObject.NetworkDefaultGateway[0] + "." + uploadedFASObject.NetworkDefaultGateway[1] + "." + uploadedFASObject.NetworkDefaultGateway[2] + "." + uploadedFASObject.NetworkDefaultGateway[3];
            this.ipAddressDefaultGateway.Text = defaultgateway;
        }

        /// <summary>
        /// Input Setting Inputs
        /// </summary>
        private void GridViewSettingForRemoteIOSlav(FAS_FT1A uploadedFASObject)
        {
            // Same mapping as the Open loader: a selection of 0 shows the analog text, and 128
            // gives a locked grey filter. The row index rises once per grid row at the Filter
            // cell.
            var row = 0;
            var resourceAnalog = xmlResourceManager.GetMLString("INPUT_SETTING_ANALOG_01");
            var resourceDigital = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01");
            foreach (DataGridViewRow rows in dgvViewADInput.Rows)
            {
                foreach (DataGridViewCell cell in rows.Cells)
                {
                    if (cell.ColumnIndex == 1)
                    {
                        if (uploadedFASObject.AnalogDigitalSetting[row].selection == 0)
                        {
                            cell.Value = resourceAnalog;
                        }
                        else
                        {
                            cell.Value = resourceDigital;
                        }
                    }
                    else if (cell.ColumnIndex == 2)
                    {
                        cell.Value = uploadedFASObject.AnalogDigitalSetting[row].filter.ToString();

                        // Any selection other than 128 leaves the filter editable, matching the
                        // analog treatment in comboBox_SelectedIndexChanged.
                        if (uploadedFASObject.AnalogDigitalSetting[row].selection != 128)
                        {
                            cell.ReadOnly = false;
                            cell.Style.BackColor = Color.White;
                            cell.Style.ForeColor = Color.Empty;
                        }
                        else
                        {
                            cell.Style.BackColor = SystemColors.ControlLight;
                            cell.ReadOnly = true;
                            cell.Style.ForeColor = Color.Silver;
                        }

                        cell.Value = uploadedFASObject.AnalogDigitalSetting[row].filter;
                        // The Filter column is the last in each row, so the row index moves on
                        // once per grid row.
                        row++;
                    }
                }
            }
        }

        /// <summary>
        /// To set the  PLC type to generate code file
        /// </summary>
        /// <param name="ladderProgram"></param>
        /// <returns></returns>
        private EnumPLCTypes SetCurrentLocalPLC(ILadder ladderProgram)
        {
            // Maps the combo selection to a model, sets it on the ladder and returns it: index 0
            // gives the 24, index 1 the 40, and any other index, including no selection, the 48.
            EnumPLCTypes pLCType;

            if (cbxPlcType.SelectedIndex == 0)
            {
                ladderProgram.SetPlc(EnumPLCTypes.FT1A_X24);
                pLCType = EnumPLCTypes.FT1A_X24;
            }
            else if (cbxPlcType.SelectedIndex == 1)
            {
                ladderProgram.SetPlc(EnumPLCTypes.FT1A_X40);
                pLCType = EnumPLCTypes.FT1A_X40;
            }
            else
            {
                ladderProgram.SetPlc(EnumPLCTypes.FT1A_X48);
                pLCType = EnumPLCTypes.FT1A_X48;
            }
            return pLCType;
        }

        /// <summary>
        /// Sends the generated code file to the controller. Before the transfer it checks that the
        /// controller's reported model matches localEnumType. A mismatch shows the model error and
        /// then the general failure message.
        /// </summary>
        private void DownloadProgram(ILadder ladderProgram, EnumPLCTypes localEnumType)
        {
            IConnection connection;
            IConnectionManager conMgr = new ConnectionManager();
            connection = conMgr.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);

            string downloadFile = ladderProgram.FileName;

            var IsFailedToDownload = false;

            // The same transport limits as upload apply: no pass-through, and serial only through
            // USB CDC.
            if (GlobalObjects.CommSettings.IsPassthrough ||
                (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Serial && !GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed))
            {
                MessageBox.Show(xmlResourceManager.GetMLString("DOWNLOAD_PASS_THROUGH_UNSUPPORTED_ERROR"), xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The protocol is chosen and an open connection is reopened only when the
                // generated file exists.
                if (File.Exists(downloadFile))
                {
                    Refresh();

                    // Open is called again only when the port is already open and connected. A
                    // failure there marks the download as failed.
                    if (connection != null && (connection.IsPortOpen && connection.GetConnectionStatus == ConnectionStatus.Connected))
                    {
                        if (!connection.Open(true))
                        {
                            IsFailedToDownload = true;
                        }
                    }

                    protocol = conMgr.GetProtocol(localEnumType);
                }

                DownLoadSettings settings = new DownLoadSettings();

                // The download is ASCII and not automatic. Its source is the .frs file that
                // btnDownload_Click just wrote.
                settings.AutoDownload = false;
                settings.DownLoadType = DOWNLOAD_ASCII;
                settings.DownloadFileName = downloadFile;

                // Connection and status failures set the failure flag, so the model checks and the
                // transfer are skipped and the failure message is shown.
                if (!protocol.MakeConnectionWithPLC(false, true))
                    IsFailedToDownload = true;

                byte[] plcStatus = new byte[50];
                if (protocol.ReadPLCOperatingStatusWrapper(ref plcStatus) == 0)
                    IsFailedToDownload = true;

                if (!IsFailedToDownload)
                {
                    // Position of the first zero byte in the status reply, or −1 if there is none.
                    // Only the MICROSMART_28 check below uses it.
                    int baudrateResult = Array.IndexOf(plcStatus, (byte)0x00);

                    if (ladderProgram.GetPlc().IsMicroSmartOrFT1A())
                    {
                        if (localEnumType == EnumPLCTypes.MICROSMART_28 && baudrateResult == 0x08)
                        {
                            ShowModelSetupDifferError();
                            IsFailedToDownload = true;
                        }

                        int selectedPlcTypeCode = 0;
                        var selectedPLCType = EnumPLCTypes.FT1A_X12;
                        // For FT1A controllers, the status byte at offset 3 is turned into a PLC
                        // type. The comparison below then checks it against the extension code of
                        // the model chosen on the form.
                        if (GlobalFunctions.IsFT1AController(localEnumType))
                        {
                            //Get PlcTypeChar
                            const int position = 3;
                            selectedPLCType = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter(plcStatus[position]);
                            selectedPlcTypeCode = GlobalFunctions.GetPLCExtensionTypeCode(localEnumType);
                        }
                        else
                        {
                            // Used for other controllers: the status byte at offset 3 is read as
                            // one hexadecimal digit, and the compared type stays FT1A_X12.
                            int.TryParse(string.Format("{0}", (char)plcStatus[3]), System.Globalization.NumberStyles.HexNumber, null, out selectedPlcTypeCode);
                        }

                        // Different extension codes mean the connected controller is not the model
                        // on the form, so the download is blocked.
                        if (selectedPlcTypeCode != GlobalFunctions.GetPLCExtensionTypeCode(selectedPLCType))
                        {
                            ShowModelSetupDifferError();
                            IsFailedToDownload = true;
                        }
                    }
                }

                if (!IsFailedToDownload)
                {
                    // If DownloadProgram returns false, this method shows no message of its own.
                    if (protocol.DownloadProgram(settings))
                    {
                        var message = string.Format(xmlResourceManager.GetMLString("Remote_I/O_Slave_Configuration_Successful"));
                        var msgTitle = xmlResourceManager.GetMLString("INFORMATION");
                        MessageBox.Show(message, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Shown for any failure flagged above, including after the model mismatch
                    // dialog.
                    var message = string.Format(xmlResourceManager.GetMLString("Remote_I/O_Slave_Configuration_Fail"));
                    var errMsg = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    MessageBox.Show(message, errMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                // Closes the connection on every exit from the try block, whether it succeeds or
                // fails.
                connection.Close();
            }
        }

        private void RemoteIOSlaveConfigurationDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens this dialog's help entry with the form as the owner. Both the help button and
            // F1 come here.
            GlobalFunctions.ShowHelp(this, HelpFileType.RemoteIOSlaveConfiguration, 890);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the IsDowonloadSuccessful which is used determine whether downlaod is successful or not
        /// </summary>
        public bool IsDownloadSuccessful
        {
            // Plain accessor for isDownloadSuccessful. In this dialog only the setter writes it.
            get { return isDownloadSuccessful; }
            set { isDownloadSuccessful = value; }
        }

        #endregion Properties
    }
}
