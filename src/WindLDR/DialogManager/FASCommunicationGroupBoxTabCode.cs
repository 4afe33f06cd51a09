/*
 * Drives the communication tab of a function area settings dialog through the
 * IFASCommunicationGroupBoxTab view. It fills the port 1 and port 2 mode combo boxes for FC4A or
 * FC5A PLC types and opens the settings dialog that matches the selected mode. It writes the
 * returned bytes into the view's per-port arrays, where index 0 is port 1 and index 1 is port 2.
 * If the user cancels, the combo goes back to the index stored in IndexOfCommPort1Combo or
 * IndexOfCommPort2Combo; on OK that stored index is updated. DisplayPortSettings then decodes the
 * stored bytes into summary labels. The combo events are detached while items are loaded or a
 * configure handler runs, so index changes made by the code do not reopen a dialog.
 */
using System;
using System.Windows.Forms;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

using WindLDR.TagManager;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    public class FASCommunicationGroupBoxTabCode
    {
        #region Private Var
        private TagManager.TagValidator tagValidator = TagManager.TagValidator.Instance;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// The constructor replaces this default instance with the provider passed to it. Every
        /// settings dialog opened here receives that provider.
        /// </summary>
        private ITagProvider tagManager = new TagManager.TagProvider();

        /// <summary>
        /// The view whose controls and byte arrays (ArrCommFormat, ArrCommSelectInput,
        /// ArrCommTimeOver, ArrCommDevice, ArrSlaves) this class reads and writes. The arrays
        /// belong to the view; this class only changes their elements.
        /// </summary>
        private IFASCommunicationGroupBoxTab fasDialog;

        #endregion

        #region Initialization
        /// <summary>
        /// Both arguments are stored as given and used by every handler below, so the view's combos
        /// and arrays must already exist before any handler runs.
        /// </summary>
        public FASCommunicationGroupBoxTabCode(IFASCommunicationGroupBoxTab objDialog, ITagProvider tagManagerProvider)
        {
            fasDialog = objDialog;
            tagManager = tagManagerProvider;
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Refreshes the port 1 labels for the new mode, then opens the configuration dialog as if
        /// the configure button had been pressed.
        /// </summary>
        public void cmbPort1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DisplayPortSettings(0);
            // The handler is detached while the dialog runs. On cancel, btnConfigurePort1_Click
            // resets CmbPort1.SelectedIndex, which would otherwise raise this event again and
            // reopen the dialog in a loop.
            fasDialog.CmbPort1.SelectedIndexChanged -= new EventHandler(cmbPort1_SelectedIndexChanged);
            btnConfigurePort1_Click(null, null); // put the settings pressed code into a function
            fasDialog.CmbPort1.SelectedIndexChanged += new EventHandler(cmbPort1_SelectedIndexChanged);
        }
        /// <summary>
        /// Opens CommunicationParameterSettingsDialog for port 1 with the current byte values and a
        /// mode number. It copies the results back on OK or restores the previously accepted combo
        /// index on cancel.
        /// </summary>
        public void btnConfigurePort1_Click(object sender, EventArgs e)
        {
            // isChanged is true when the selection differs from the last index the user accepted,
            // so the dialog can tell a new mode from a re-edit of the current one.
            bool isChanged = !(fasDialog.CmbPort1.SelectedIndex == fasDialog.IndexOfCommPort1Combo);

            CommunicationParameterSettingsDialog commParameterDlg;
            // On FC4A the port 1 list has only maintenance (0) and user (1), so the combo index
            // already equals the mode number.
            if (PLC.IsFc4a(GlobalFunctions.PLCType))
            {

                commParameterDlg = new CommunicationParameterSettingsDialog(fasDialog.ArrCommSelectInput[0],
                    fasDialog.ArrCommTimeOver[0], fasDialog.ArrCommFormat[0], fasDialog.ArrCommDevice[0], fasDialog.CmbPort1.SelectedIndex, isChanged, tagManager);
            }
            else
            {
                // The FC5A port 1 list does not follow mode numbering, so the mode is looked up
                // from the item text. For example, index 3 is the Modbus RTU slave text, which
                // GetCommMode maps to 6.
                int commMode = GetCommMode(fasDialog.CmbPort1.SelectedItem.ToString());
                commParameterDlg = new CommunicationParameterSettingsDialog(fasDialog.ArrCommSelectInput[0],
                    fasDialog.ArrCommTimeOver[0], fasDialog.ArrCommFormat[0], fasDialog.ArrCommDevice[0], commMode, isChanged, tagManager);
            }

            if (commParameterDlg.ShowDialog() == DialogResult.OK)
            {
                fasDialog.ArrCommSelectInput[0] = commParameterDlg.byteCommSelectInput;
                fasDialog.ArrCommTimeOver[0] = commParameterDlg.byteCommTimeOver;
                fasDialog.ArrCommFormat[0] = commParameterDlg.byteCommFormat;
                fasDialog.ArrCommDevice[0] = commParameterDlg.byteCommDevice;
                // Storing the accepted index makes later cancels return to this selection.
                fasDialog.IndexOfCommPort1Combo = fasDialog.CmbPort1.SelectedIndex;
            }
            else
            {
                // On cancel the arrays keep their old values, and the combo is put back to match
                // them.
                fasDialog.CmbPort1.SelectedIndex = fasDialog.IndexOfCommPort1Combo;
            }
            // Runs on both OK and cancel, so the labels always reflect the stored bytes and the
            // current selection.
            DisplayPortSettings(0);
        }


        /// <summary>
        /// Refreshes the port 2 labels, then picks the FC4A or FC5A configure routine, because the
        /// two lists offer different modes at the same indices.
        /// </summary>
        public void cmbPort2_SelectedIndexChanged(object sender, EventArgs e)
        {
            DisplayPortSettings(1);
            // Detached for the same reason as for port 1: a cancel resets CmbPort2.SelectedIndex
            // inside the handler.
            fasDialog.CmbPort2.SelectedIndexChanged -= new EventHandler(cmbPort2_SelectedIndexChanged);
            if (PLC.IsFc4a(GlobalFunctions.PLCType))
            {
                btnConfigurePort2_Click(null, null);
            }
            else
            {
                btnConfigurePort2_Click_ForFC5AC10C16(null, null);
            }
            fasDialog.CmbPort2.SelectedIndexChanged += new EventHandler(cmbPort2_SelectedIndexChanged);
        }
        /// <summary>
        /// Port 2 handler used for FC4A. Indices up to 2 (maintenance, user, modem), 5 and 6 open
        /// the general parameter dialog, 3 opens the data link master dialog, and any other index
        /// except 7 and 8 opens the data link slave dialog. In the five-item FC4A list that last
        /// case is index 4.
        /// </summary>
        public void btnConfigurePort2_Click(object sender, EventArgs e)
        {
            // The combo index is passed straight through as the mode number, because for these
            // entries the port 2 list order matches the mode numbering.
            if (fasDialog.CmbPort2.SelectedIndex <= 2 || fasDialog.CmbPort2.SelectedIndex == 6 || fasDialog.CmbPort2.SelectedIndex == 5)
            {
                bool isChanged = !(fasDialog.CmbPort2.SelectedIndex == fasDialog.IndexOfCommPort2Combo);

                CommunicationParameterSettingsDialog commParameterDlg = new CommunicationParameterSettingsDialog(fasDialog.ArrCommSelectInput[1],
                    fasDialog.ArrCommTimeOver[1], fasDialog.ArrCommFormat[1], fasDialog.ArrCommDevice[1], fasDialog.CmbPort2.SelectedIndex, isChanged, tagManager);
                if (commParameterDlg.ShowDialog() == DialogResult.OK)
                {
                    fasDialog.ArrCommSelectInput[1] = commParameterDlg.byteCommSelectInput;
                    fasDialog.ArrCommTimeOver[1] = commParameterDlg.byteCommTimeOver;
                    fasDialog.ArrCommFormat[1] = commParameterDlg.byteCommFormat;
                    fasDialog.ArrCommDevice[1] = commParameterDlg.byteCommDevice;
                    fasDialog.IndexOfCommPort2Combo = fasDialog.CmbPort2.SelectedIndex;
                }
                else
                {
                    fasDialog.CmbPort2.SelectedIndex = fasDialog.IndexOfCommPort2Combo;
                }
            }
            else if (fasDialog.CmbPort2.SelectedIndex == 3)
            {

                // The master dialog gets the current format byte and the shared slave array. Its
                // results are read back from its fields only on OK.
                DataLinkMasterSettingsDialog dataLinkMastDlg = new DataLinkMasterSettingsDialog(ref fasDialog.ArrCommFormat[1], fasDialog.ArrSlaves, tagManager);
                if (dataLinkMastDlg.ShowDialog() == DialogResult.OK)
                {
                    fasDialog.ArrCommFormat[1] = dataLinkMastDlg.byteCommFormat;
                    // Exactly 31 slave entries are copied back into the view's existing ArrSlaves
                    // array rather than replacing the array.
                    Array.Copy(dataLinkMastDlg.arrSlaves, 0, fasDialog.ArrSlaves, 0, 31);
                    // Data link master uses fixed values: no input character (0xFF), time-over 50
                    // and device number 0.
                    fasDialog.ArrCommSelectInput[1] = 0xFF;
                    fasDialog.ArrCommTimeOver[1] = 50;
                    fasDialog.ArrCommDevice[1] = 0;
                    fasDialog.IndexOfCommPort2Combo = fasDialog.CmbPort2.SelectedIndex;
                }
                else
                {
                    fasDialog.CmbPort2.SelectedIndex = fasDialog.IndexOfCommPort2Combo;
                }
            }
            else if (fasDialog.CmbPort2.SelectedIndex != 7 && fasDialog.CmbPort2.SelectedIndex != 8)
            {
                // The slave dialog starts from the stored format byte and the device byte, which
                // holds the station number in this mode.
                DataLinkSlaveSettingsDialog dataLinkSlaveDlg = new DataLinkSlaveSettingsDialog(
                    fasDialog.ArrCommFormat[1],
                    fasDialog.ArrCommDevice[1], tagManager);

                if (dataLinkSlaveDlg.ShowDialog() == DialogResult.OK)
                {
                    // The same fixed 0xFF and 50 as in master mode are written. The station number
                    // from the dialog goes into the device byte, truncated to a byte by the cast.
                    fasDialog.ArrCommSelectInput[1] = 0xFF;
                    fasDialog.ArrCommTimeOver[1] = 50;
                    fasDialog.ArrCommFormat[1] = dataLinkSlaveDlg.byteCommFormat;
                    fasDialog.ArrCommDevice[1] = (byte)dataLinkSlaveDlg.stationNo;
                    fasDialog.IndexOfCommPort2Combo = fasDialog.CmbPort2.SelectedIndex;
                }
                else
                {
                    fasDialog.CmbPort2.SelectedIndex = fasDialog.IndexOfCommPort2Combo;
                }
            }
            DisplayPortSettings(1);
        }


        /// <summary>
        /// Port 2 handler used for FC5A types, whose list has eleven entries. Indices up to 2, 5, 6
        /// and 10 open the general parameter dialog, 3 opens the data link master dialog, 7, 8 and
        /// 9 open the Modbus master dialog, and the rest (index 4) open the data link slave dialog.
        /// </summary>
        public void btnConfigurePort2_Click_ForFC5AC10C16(object sender, EventArgs e)
        {
            if (fasDialog.CmbPort2.SelectedIndex <= 2 || fasDialog.CmbPort2.SelectedIndex == 6 || fasDialog.CmbPort2.SelectedIndex == 5 ||
                fasDialog.CmbPort2.SelectedIndex == 10)
            {
                bool isChanged = !(fasDialog.CmbPort2.SelectedIndex == fasDialog.IndexOfCommPort2Combo);

                CommunicationParameterSettingsDialog commParameterDlg = new CommunicationParameterSettingsDialog(fasDialog.ArrCommSelectInput[1],
                    fasDialog.ArrCommTimeOver[1], fasDialog.ArrCommFormat[1], fasDialog.ArrCommDevice[1], fasDialog.CmbPort2.SelectedIndex, isChanged, tagManager);
                if (commParameterDlg.ShowDialog() == DialogResult.OK)
                {
                    fasDialog.ArrCommSelectInput[1] = commParameterDlg.byteCommSelectInput;
                    fasDialog.ArrCommTimeOver[1] = commParameterDlg.byteCommTimeOver;
                    fasDialog.ArrCommFormat[1] = commParameterDlg.byteCommFormat;
                    fasDialog.ArrCommDevice[1] = commParameterDlg.byteCommDevice;
                    fasDialog.IndexOfCommPort2Combo = fasDialog.CmbPort2.SelectedIndex;
                }
                else
                {
                    fasDialog.CmbPort2.SelectedIndex = fasDialog.IndexOfCommPort2Combo;
                }
            }
            else if (fasDialog.CmbPort2.SelectedIndex == 3)
            {
                DataLinkMasterSettingsDialog dataLinkMastDlg = new DataLinkMasterSettingsDialog(ref fasDialog.ArrCommFormat[1], fasDialog.ArrSlaves, tagManager);
                if (dataLinkMastDlg.ShowDialog() == DialogResult.OK)
                {
                    fasDialog.ArrCommFormat[1] = dataLinkMastDlg.byteCommFormat;
                    Array.Copy(dataLinkMastDlg.arrSlaves, 0, fasDialog.ArrSlaves, 0, 31);
                    fasDialog.ArrCommSelectInput[1] = 0xFF;
                    fasDialog.ArrCommTimeOver[1] = 50;
                    fasDialog.ArrCommDevice[1] = 0;
                    fasDialog.IndexOfCommPort2Combo = fasDialog.CmbPort2.SelectedIndex;
                }
                else
                {
                    fasDialog.CmbPort2.SelectedIndex = fasDialog.IndexOfCommPort2Combo;
                }
            }
            else if (fasDialog.CmbPort2.SelectedIndex == 7 || fasDialog.CmbPort2.SelectedIndex == 8 || fasDialog.CmbPort2.SelectedIndex == 9)
            {
                /// The modbus master enable flag is preset in 
                /// functionarea byte array so update if the chkenabletDLReg is checked
                byte[] functionArea = fasDialog.ObjFAS.GetFunctionAreaByteArray();
                // Byte 87 of the function area array is saved first. Its bit 7 is then set or
                // cleared to match ChkEnableDataRegisters, so the Modbus master dialog sees the
                // checkbox state that is not yet stored. The saved byte is written back after the
                // dialog closes.
                byte oldEDRBit = functionArea[87];
                if (fasDialog.ChkEnableDataRegisters.Checked)
                    functionArea[87] |= 0x80;
                else
                    functionArea[87] &= 0x7F;

                // The dialog title joins the selected mode text with a localized suffix.
                string strTitle = fasDialog.CmbPort2.Text + " " +
                    xmlResourceManager.GetMLString("IDS_MODBUS_MASTER_STRING04");
                // The current port 2 bytes are the starting values for the dialog; retry is
                // narrowed below.
                byte retry = fasDialog.ArrCommSelectInput[1];
                byte timeOut = fasDialog.ArrCommTimeOver[1];
                byte format = fasDialog.ArrCommFormat[1];

                // A single dialog type, ModbusMasterPort2, is used for all three master modes. The
                // mode-specific differences are applied through the controls set below.
                FC5AModbusMasterSettingsDialog modbusMasterConfigDlg =
                    new FC5AModbusMasterSettingsDialog(null, tagManager);
                modbusMasterConfigDlg.SetDialogType(
                    FC5AModbusMasterSettingsDialog.DialogType.ModbusMasterPort2);
                ModbusComSettingInfo modbusMasterInfo = null;

                // The select-input byte packs two values in Modbus master mode: the low nibble is
                // the retry count and the high nibble is a flag. For example, 0x13 gives retry 3
                // and, because the high nibble is 0x10, CommStatusErrorOptions is false.
                if (fasDialog.CmbPort2.SelectedIndex == 8 ||
                    fasDialog.CmbPort2.SelectedIndex == 7 || fasDialog.CmbPort2.SelectedIndex == 9)
                {
                    retry = (byte)(fasDialog.ArrCommSelectInput[1] & 0x0F);
                    modbusMasterConfigDlg.CommStatusErrorOptions = ((fasDialog.ArrCommSelectInput[1] & 0xF0) != 0x10);

                    bool isVisible = true;
                    // The status communication checkbox is hidden only for index 9 on PLC types
                    // that are not FT1A. It stays visible for the other two master modes and for
                    // any FT1A type.
                    if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ||
                        fasDialog.CmbPort2.SelectedIndex != 9)
                        isVisible = true;
                    else
                        isVisible = false;


                    // For the non-index-9 modes the checkbox is moved to where chkSingleStatusDR
                    // sits.
                    if (fasDialog.CmbPort2.SelectedIndex != 9)
                        modbusMasterConfigDlg.chkStatusCommuncation.Location = modbusMasterConfigDlg.chkSingleStatusDR.Location;


                    modbusMasterConfigDlg.chkStatusCommuncation.Visible = isVisible;


                }
                // The ModbusComSettingInfo built from the current retry, time-out and format
                // values plus the view's function area and Modbus info is the dialog's input.
                modbusMasterInfo = new ModbusComSettingInfo(
                    retry, timeOut, format, fasDialog.ObjFAS,
                    fasDialog.ModbusInfo, null, null);
                modbusMasterConfigDlg.LoadSettings(strTitle, modbusMasterInfo, -1);


                // A null result is treated as cancel. The combo is then restored, and the port 2
                // bytes keep their previous values.
                modbusMasterInfo = modbusMasterConfigDlg.GetModbusComSettingInfo();
                if (modbusMasterInfo != null)
                {
                    // Bit 5 of the format byte is the data length bit that DisplayPortSettings
                    // reads. Indices 8 and 9 force it on (8 bits) and index 7 forces it off (7
                    // bits). For example, a returned format of 0x03 becomes 0x23 for index 8 and
                    // shows as 9600-8-None-1.
                    if (fasDialog.CmbPort2.SelectedIndex == 8 ||
            fasDialog.CmbPort2.SelectedIndex == 9)
                    {
                        fasDialog.ArrCommFormat[1] = (byte)(modbusMasterInfo.Format | 0x20);
                    }
                    else
                    {
                        fasDialog.ArrCommFormat[1] = (byte)(modbusMasterInfo.Format & 0xDF);
                    }

                    int x = modbusMasterInfo.RetryCycle;
                    // Repacks the select-input byte in the same layout that was unpacked above.
                    // For example, retry 3 with CommStatusErrorOptions false gives 3 | 0x10 =
                    // 0x13, which reads back the same on the next open.
                    int y = modbusMasterConfigDlg.CommStatusErrorOptions ? 0x00 : 0x10;
                    if (fasDialog.CmbPort2.SelectedIndex == 8 ||
                        fasDialog.CmbPort2.SelectedIndex == 9 ||
                        fasDialog.CmbPort2.SelectedIndex == 7)
                    {
                        fasDialog.ArrCommSelectInput[1] =
                            (byte)(x | y);
                    }
                    else
                    {
                        fasDialog.ArrCommSelectInput[1] = modbusMasterInfo.RetryCycle;
                    }


                    fasDialog.ArrCommTimeOver[1] = modbusMasterInfo.ReceiveTimeOut;
                    // Master modes have no device number, so 0 is stored.
                    fasDialog.ArrCommDevice[1] = 0;
                    fasDialog.IndexOfCommPort2Combo = fasDialog.CmbPort2.SelectedIndex;
                }
                else
                {
                    fasDialog.CmbPort2.SelectedIndex =
                        fasDialog.IndexOfCommPort2Combo;
                }
                // Restores byte 87 whether the dialog returned settings or not, so opening the
                // dialog never changes that byte.
                functionArea[87] = oldEDRBit;
            }
            else
            {
                // Reached for index 4 (data link slave) and for any index above 10. It uses the
                // same fixed input and time-over values as the FC4A slave branch.
                DataLinkSlaveSettingsDialog dataLinkSlaveDlg = new DataLinkSlaveSettingsDialog(
                    fasDialog.ArrCommFormat[1],
                    fasDialog.ArrCommDevice[1], tagManager);
                if (dataLinkSlaveDlg.ShowDialog() == DialogResult.OK)
                {
                    fasDialog.ArrCommSelectInput[1] = 0xFF;
                    fasDialog.ArrCommTimeOver[1] = 50;
                    fasDialog.ArrCommFormat[1] = dataLinkSlaveDlg.byteCommFormat;
                    fasDialog.ArrCommDevice[1] = (byte)dataLinkSlaveDlg.stationNo;
                    fasDialog.IndexOfCommPort2Combo = fasDialog.CmbPort2.SelectedIndex;
                }
                else
                {
                    fasDialog.CmbPort2.SelectedIndex = fasDialog.IndexOfCommPort2Combo;
                }
            }
            // Refreshes the port 2 labels after every branch, including cancel.
            DisplayPortSettings(1);
        }


        #endregion

        #region Public Functions

        #region Functions

        #region Functions
        /// <summary>
        /// Loads the FC4A mode lists: two entries for port 1 and five for port 2. Port 2 indices 0
        /// to 4 line up with the mode numbers that btnConfigurePort2_Click passes on or branches
        /// on.
        /// </summary>
        public void SetCommunicationTabForFC4A()
        {

            string[] arrayCommunicationSettingsForFC4AFUPort1 = {
                                                                    xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL"),
                                                                    xmlResourceManager.GetMLString("IDS_USER_PROTOCOL")
                                                                };
            string[] arrayCommunicationSettingsForFC4AFUPort2 = {
                                                                    xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL"),
                                                                    xmlResourceManager.GetMLString("IDS_USER_PROTOCOL"),
                                                                    xmlResourceManager.GetMLString("IDS_MODEM_PROTOCOL"),
                                                                    xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER"),
                                                                    xmlResourceManager.GetMLString("IDS_DATA_LINK_SLAVE")
                                                                };

            // Both handlers are detached while items are added, because changing the list can
            // change SelectedIndex and would otherwise open configuration dialogs.
            this.fasDialog.CmbPort1.SelectedIndexChanged -= new System.EventHandler(this.cmbPort1_SelectedIndexChanged);
            this.fasDialog.CmbPort2.SelectedIndexChanged -= new System.EventHandler(this.cmbPort2_SelectedIndexChanged);

            Utility.AddItemsToComboBox(this.fasDialog.CmbPort1, arrayCommunicationSettingsForFC4AFUPort1);
            // MaxDropDownItems is set to the item count so the whole list shows without scrolling.
            this.fasDialog.CmbPort1.MaxDropDownItems = this.fasDialog.CmbPort1.Items.Count;
            Utility.AddItemsToComboBox(this.fasDialog.CmbPort2, arrayCommunicationSettingsForFC4AFUPort2);
            this.fasDialog.CmbPort2.MaxDropDownItems = this.fasDialog.CmbPort2.Items.Count;

            this.fasDialog.CmbPort1.SelectedIndexChanged += new System.EventHandler(this.cmbPort1_SelectedIndexChanged);
            this.fasDialog.CmbPort2.SelectedIndexChanged += new System.EventHandler(this.cmbPort2_SelectedIndexChanged);

            // The FC4AL06T type has its port 2 header and containers hidden; every other FC4A type
            // shows them.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC4AL06T)
            {
                ShowPort2Controls(false);
            }
            else
            {
                ShowPort2Controls(true);
            }
        }

        /// <summary>
        /// Loads the FC5A mode lists: five entries for port 1 and eleven for port 2. Port 2 index i
        /// is the entry GetCommMode maps to mode i (for example, index 5 Modbus ASCII slave gives 5
        /// and index 10 Modbus TCP slave gives 10). Port 1 does not follow that order, which is why
        /// btnConfigurePort1_Click looks its mode up by text.
        /// </summary>
        public void SetCommunicationTabForFC5A()
        {

            string[] arrayCommunicationSettingsForFC5APort1 = {
                                                                    xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL"),
                                                                    xmlResourceManager.GetMLString("IDS_USER_PROTOCOL"),
                                                                    xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_SLAVE"),
                                                                    xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE"),
                                                                    xmlResourceManager.GetMLString("IDS_MODBUS_TCP_SLAVE")
															     };

            string[] arrayCommunicationSettingsForFC5APort2_Port4 = {
                                                                        xmlResourceManager.GetMLString("IDS_MAINTENANCE_PROTOCOL"),
                                                                        xmlResourceManager.GetMLString("IDS_USER_PROTOCOL"),
                                                                        xmlResourceManager.GetMLString("IDS_MODEM_PROTOCOL"),
                                                                        xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER"),
                                                                        xmlResourceManager.GetMLString("IDS_DATA_LINK_SLAVE"),
                                                                        xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_SLAVE"),
                                                                        xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE"),
                                                                        xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_MASTER"),
                                                                        xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER"),
                                                                        xmlResourceManager.GetMLString("IDS_MODBUS_TCP_MASTER"),
                                                                        xmlResourceManager.GetMLString("IDS_MODBUS_TCP_SLAVE")
														             };

            this.fasDialog.CmbPort1.SelectedIndexChanged -= new System.EventHandler(this.cmbPort1_SelectedIndexChanged);
            this.fasDialog.CmbPort2.SelectedIndexChanged -= new System.EventHandler(this.cmbPort2_SelectedIndexChanged);
            // Handlers stay detached during loading for the same reason as in the FC4A setup.
            Utility.AddItemsToComboBox(this.fasDialog.CmbPort1, arrayCommunicationSettingsForFC5APort1);
            this.fasDialog.CmbPort1.MaxDropDownItems = this.fasDialog.CmbPort1.Items.Count;
            Utility.AddItemsToComboBox(this.fasDialog.CmbPort2, arrayCommunicationSettingsForFC5APort2_Port4);
            this.fasDialog.CmbPort2.MaxDropDownItems = this.fasDialog.CmbPort2.Items.Count;
            this.fasDialog.CmbPort1.SelectedIndexChanged += new System.EventHandler(this.cmbPort1_SelectedIndexChanged);
            this.fasDialog.CmbPort2.SelectedIndexChanged += new System.EventHandler(this.cmbPort2_SelectedIndexChanged);
            // Port 2 controls are always shown for FC5A types.
            ShowPort2Controls(true);
        }

        /// <summary>
        /// Shows or hides the port 2 header and all four port 2 containers together.
        /// </summary>
        private void ShowPort2Controls(bool visible)
        {
            this.fasDialog.LblPort2Header.Visible = visible;
            this.fasDialog.Port2Container1.Visible = visible;
            this.fasDialog.Port2Container2.Visible = visible;
            this.fasDialog.Port2Container3.Visible = visible;
            this.fasDialog.Port2Container4.Visible = visible;
        }


        /// <summary>
        /// Builds the three summary labels for one port (0 or 1) from the stored bytes and the
        /// combo selection. The format byte is decoded as bits 0 to 2 baud rate, bits 3 and 4
        /// parity, bit 5 data length and bit 6 stop bits. For example, 0x63 gives 9600 baud, bit 5
        /// set for 8 bits, parity bits 0 for none and bit 6 set for 2 stop bits, shown as
        /// 9600-8-None-2.
        /// </summary>
        public void DisplayPortSettings(int portNo)
        {
            ComboBoxEx cmbBox = (portNo == 0) ? fasDialog.CmbPort1 : fasDialog.CmbPort2;
            byte format = fasDialog.ArrCommFormat[portNo];

            int bps;
            // Code 7, the only 3-bit value without its own case, falls to the default and shows as
            // 9600.
            switch (format & 0x07)
            {
                case 0x00: bps = 1200; break;
                case 0x01: bps = 2400; break;
                case 0x02: bps = 4800; break;
                case 0x03: bps = 9600; break;
                case 0x04: bps = 19200; break;
                case 0x05: bps = 38400; break;
                case 0x06: bps = 57600; break;
                default: bps = 9600; break;
            }
            string strBPS = bps.ToString();
            string strDataInfo;

            // The short baud-only form is used only for FC4A. On FC5A, port 1 indices 3 and 4 are
            // Modbus slave modes and still get the full format string.
            if (PLC.IsFc4a(GlobalFunctions.PLCType) &&
                (cmbBox.SelectedIndex == 3 ||
                cmbBox.SelectedIndex == 4))
            // if datalink or slave then no need of datalength stop bits
            {
                strDataInfo = strBPS;
            }
            else
            {
                strDataInfo = strBPS + "-";

                /// Data Length bit => Bit 5
                /// 0 - 7 bits
                /// 1 - 8 bits
                strDataInfo += Convert.ToString(((format & 0x20) != 0) ?
                    "8" : "7") + "-";


                // 0x00 : None
                // 0x08 : Odd
                // 0x10 : Even
                switch (format & 0x18)
                {
                    // Value 0x18 (both bits set) matches no case, so the string then has no parity
                    // text between the dashes.
                    case 0x00: strDataInfo += xmlResourceManager.GetMLString("IDS_FAS_NONE"); break;
                    case 0x08: strDataInfo += xmlResourceManager.GetMLString("IDS_ODD"); break;
                    case 0x10: strDataInfo += xmlResourceManager.GetMLString("IDS_EVEN"); break;
                }

                // Stop Bits
                strDataInfo += "-";
                strDataInfo += Convert.ToString(((format & 0x40) != 0) ? "2" : "1");
            }
            if (portNo == 0)
            {
                fasDialog.LblCommParametersDataPort1.Text = strDataInfo;
            }
            else
            {
                fasDialog.LblCommParametersDataPort2.Text = strDataInfo;
            }

            string strInputCharDisplay;
            // The input character is shown only for index 0. The value 0xFF, which the data link
            // branches store, means none and shows an empty label.
            if (cmbBox.SelectedIndex == 0)
            {
                if (fasDialog.ArrCommSelectInput[portNo] == 0xFF)
                    strInputCharDisplay = string.Empty;
                else
                {
                    string strInputCharPrefix = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER");
                    strInputCharDisplay = strInputCharPrefix +
                            fasDialog.ArrCommSelectInput[portNo].ToString();
                    // The prefixed number is passed through
                    // GlobalFunctions.ConvertStringIntoAllocationNumberFormat before display.
                    strInputCharDisplay = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(
                        strInputCharDisplay);
                }
            }
            else
            {
                strInputCharDisplay = xmlResourceManager.GetMLString("IDS_NOT_NECESSARY");
            }
            if (portNo == 0)
            {
                fasDialog.LblModeInputDataPort1.Text = strInputCharDisplay;
            }
            else
            {
                fasDialog.LblModeInputDataPort2.Text = strInputCharDisplay;
            }

            string strDeviceNo;
            // The device number is shown for indices 0, 2, 4, 5 and 6 and is "not necessary"
            // otherwise. These indices mean different modes in each port list, so the same rule
            // applies to different protocols per port.
            if (cmbBox.SelectedIndex == 0 || cmbBox.SelectedIndex == 2 ||
                cmbBox.SelectedIndex == 4 || cmbBox.SelectedIndex == 6 ||
                cmbBox.SelectedIndex == 5)
            {
                strDeviceNo = Convert.ToString(
                        fasDialog.ArrCommDevice[portNo]);
            }
            else
                strDeviceNo = xmlResourceManager.GetMLString(
                        "IDS_NOT_NECESSARY");
            if (portNo == 0)
            {
                fasDialog.LblDeviceNoDataPort1.Text = strDeviceNo;
            }
            else
            {
                fasDialog.LblDeviceNoDataPort2.Text = strDeviceNo;
            }
        }

        /// <summary>
        /// Maps a combo item's text back to a mode number by comparing it with the same localized
        /// strings used to fill the lists, so both must come from the same resource manager. The
        /// numbers match the FC5A port 2 indices.
        /// </summary>
        private int GetCommMode(string strSelMode)
        {
            if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_USER_PROTOCOL")))
            {
                return 1;
            }
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODEM_PROTOCOL")))
            {
                return 2;
            }
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_DATA_LINK_MASTER")))
            {
                return 3;
            }
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_DATA_LINK_SLAVE")))
            {
                return 4;
            }
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER")))
            {
                return 8;
            }
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE")))
            {
                return 6;
            }
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_MASTER")))
            {
                return 7;
            }
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_ASCII_SLAVE")))
            {
                return 5;
            }
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_TCP_MASTER")))
            {
                return 9;
            }
            else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_TCP_SLAVE")))
            {
                return 10;
            }


            // Maintenance protocol text and any text matching no entry both give mode 0.
            return 0;
        }
        #endregion






        #endregion

        #endregion



    }
}
