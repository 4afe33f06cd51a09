using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Function area settings of the FT1A: the communication ports page, whose logic is
    /// FASCommunicationGridTabCode over IFASCommunicationGridTab. A port's mode is chosen in its
    /// row and set up in the parameter dialog of that mode (CommunicationParameterSettingsDialog,
    /// or FC5AModbusMasterSettingsDialog for a Modbus RTU master); the settings are read from
    /// FAS_FT1A when the dialog opens and written back on OK.
    /// </summary>
    public partial class FT1ADialog
    {
        #region Declarations
        private FASCommunicationGridTabCode fasCommunicationGridTabCode;

        /// <summary>
        /// Modbus master command lists of the project (key: port number) and the copy the dialog
        /// edits; the copy replaces the project's lists on OK.
        /// </summary>
        private Hashtable htModbusInfoActual;
        private Hashtable htModbusInfoLocal;
        #endregion

        #region Methods

        /// <summary>
        /// Builds the communication ports grid and subscribes its events.
        /// </summary>
        private void SetCommunicationPortsPage(Hashtable modbusInfo)
        {
            htModbusInfoActual = modbusInfo ?? new Hashtable();
            htModbusInfoLocal = (Hashtable)htModbusInfoActual.Clone();
            fasCommunicationGridTabCode = new FASCommunicationGridTabCode(this);
            fasCommunicationGridTabCode.SetCommunicationGridTab();
            dgvPortCommunicationMode.CellClick += CommGrid_CellClick;
            dgvPortCommunicationMode.CellContentClick += fasCommunicationGridTabCode.dgvPortCommunicationMode_CellContentClick;
            dgvPortCommunicationMode.CellEndEdit += fasCommunicationGridTabCode.dgvPortCommunicationMode_CellEndEdit;
            dgvPortCommunicationMode.KeyDown += fasCommunicationGridTabCode.dgvPortCommunicationMode_KeyDown;
            dgvPortCommunicationMode.KeyPress += fasCommunicationGridTabCode.dgvPortCommunicationMode_KeyPress;
            fasCommunicationGridTabCode.OnGridComboSelectedIndexChangedEvent += CommGrid_OnGridComboSelectedIndexChangedEvent;
            fasCommunicationGridTabCode.OnGridConfigureButtonClickEvent += CommGrid_OnGridConfigureButtonClickEvent;
        }

        /// <summary>
        /// Communication ports page from the settings. Port 1 (USB) is read too, so that OK writes
        /// back what it holds.
        /// </summary>
        private void FunctionAreaSettingsDataToCommunicationPorts()
        {
            ReadCommunicationParametersForPort(BitConverter.GetBytes(((FAS_FT1A)objFAS).CommunicationParametersPort1), 1);
            arrCommDevice[0] = ((FAS_FT1A)objFAS).CommunicationSlaveNoPort1;
            FunctionAreaSettingsDataToCommPorts();
        }

        /// <summary>
        /// A port's packed parameters, in the order CommPortsToFunctionAreaSettingsData packs them:
        /// select input, time over, format, mode.
        /// </summary>
        private void ReadCommunicationParametersForPort(byte[] commParams, int port)
        {
            arrCommSelectInput[port - 1] = commParams[0];
            arrCommTimeOver[port - 1] = commParams[1];
            arrCommFormat[port - 1] = commParams[2];
            arrCommMode[port - 1] = commParams[3];
        }

        /// <summary>
        /// A port's option word: the low byte first.
        /// </summary>
        private void ReadCommunicationOptionsForPort(ushort commOptions, int port)
        {
            arrCommOptions[port - 1, (int)EnumCommunicationOptionByteNumber.FIRST_BYTE] = (byte)(commOptions & 0x00FF);
            arrCommOptions[port - 1, (int)EnumCommunicationOptionByteNumber.SECOND_BYTE] = (byte)((commOptions & 0xFF00) >> 8);
        }

        /// <summary>
        /// The Modbus master command lists edited in the dialog become the project's.
        /// </summary>
        private void ModbusInfoToProject()
        {
            htModbusInfoActual.Clear();
            foreach (DictionaryEntry de in htModbusInfoLocal)
            {
                htModbusInfoActual.Add(de.Key, de.Value);
            }
        }

        /// <summary>
        /// A click in the grid. Under Mono the click that starts editing a mode cell also opens its
        /// list, before the grid's click handling ignores the next choice: a list left open was
        /// opened by the user, so its choice is let through as when the list opens on its own.
        /// </summary>
        private void CommGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            fasCommunicationGridTabCode.dgvPortCommunicationMode_CellClick(sender, e);
            ComboBox list = dgvPortCommunicationMode.EditingControl as ComboBox;
            if (list != null && list.DroppedDown)
            {
                repeatFlag = false;
            }
        }

        /// <summary>
        /// The configure button of a port row: the mode left of it is set up again.
        /// </summary>
        private void CommGrid_OnGridConfigureButtonClickEvent(object sender, EventArgs e)
        {
            try
            {
                int currentRowIndex = dgvPortCommunicationMode.CurrentCell.RowIndex;
                int currentColIndex = dgvPortCommunicationMode.CurrentCell.ColumnIndex;
                string commMode = ((DataGridViewComboBoxCell)dgvPortCommunicationMode.Rows[currentRowIndex].Cells[currentColIndex - 1]).Value.ToString();
                DoItComPortConfigure(commMode);
                dgvPortCommunicationMode.CurrentCell = dgvPortCommunicationMode.Rows[currentRowIndex].Cells[currentColIndex - 1];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Another mode chosen in a port row: its parameter dialog opens; the row shows the mode
        /// the port then has (the old one when the dialog is cancelled). Mono reports the choice
        /// while the list is still open, so the dialog opens once the event has been handled.
        /// </summary>
        private void CommGrid_OnGridComboSelectedIndexChangedEvent(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(() => ConfigureChosenMode(sender)));
        }

        private void ConfigureChosenMode(object sender)
        {
            try
            {
                if (!((ComboBox)sender).DroppedDown)
                {
                    DoItComPortConfigure(((ComboBox)sender).SelectedItem.ToString());
                    repeatFlag = true;
                    ((ComboBox)sender).SelectedItem = dgvPortCommunicationMode.CurrentCell.Value;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets up the port of the current row for the mode text given. On OK of the mode's
        /// dialog the port's mode, select input, time over, format and device number are stored;
        /// Cancel changes nothing. Either way the row is shown again from the port's settings.
        /// </summary>
        private void DoItComPortConfigure(string strSelMode)
        {
            int row = dgvPortCommunicationMode.CurrentCell.RowIndex;
            string strModeWithPort = strSelMode + " (" + xmlResourceManager.GetMLString("IDS_PORT") + Convert.ToString(row + 1) + ")";

            if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER")))
            {
                byte retryCount = (byte)(arrCommSelectInput[row] & 0x0F);
                byte commTimeOut = arrCommTimeOver[row];
                byte commFormat = arrCommFormat[row];
                List<ushort> devices = new List<ushort>();
                bool newRecord = !htModbusInfoLocal.ContainsKey(row + 1);
                if (!newRecord)
                {
                    devices.AddRange((List<ushort>)htModbusInfoLocal[row + 1]);
                }
                else
                {
                    retryCount = 0xFF;
                    commTimeOut = 0x32;
                    commFormat = 0x37;
                }

                using (FC5AModbusMasterSettingsDialog modbusMasterSettings = new FC5AModbusMasterSettingsDialog(ladder, tagManager))
                {
                    ModbusComSettingInfo settingInfo = new ModbusComSettingInfo(retryCount, commTimeOut, commFormat, this.objFAS, devices, null, null);
                    modbusMasterSettings.SetDialogType(FC5AModbusMasterSettingsDialog.DialogType.ModbusMasterPort3);
                    byte[] options = new byte[2];
                    if (!newRecord)
                    {
                        options[0] = arrCommOptions[row, 0];
                        options[1] = arrCommOptions[row, 1];
                    }
                    modbusMasterSettings.CommOptions = BitConverter.ToUInt16(options, 0);
                    modbusMasterSettings.CommStatusErrorOptions = (arrCommSelectInput[row] & 0xF0) != 0x10;
                    modbusMasterSettings.chkStatusCommuncation.Visible = true;
                    modbusMasterSettings.LoadSettings(strSelMode + " " + xmlResourceManager.GetMLString("IDS_MODBUS_MASTER_STRING04") + " ("
                        + xmlResourceManager.GetMLString("IDS_PORT") + Convert.ToString(row + 1) + ")", settingInfo, -1);

                    settingInfo = modbusMasterSettings.GetModbusComSettingInfo();
                    if (settingInfo == null)
                    {
                        fasCommunicationGridTabCode.DisplayPortSetting2(row);
                        return;
                    }
                    htModbusInfoLocal[row + 1] = devices;
                    arrCommMode[row] = MODE.RM_MSTR;
                    arrCommFormat[row] = (byte)(settingInfo.Format | MODE.CM_DATA);
                    arrCommOptions[row, 0] = (byte)(modbusMasterSettings.CommOptions & 0x00FF);
                    arrCommOptions[row, 1] = (byte)((modbusMasterSettings.CommOptions & 0xFF00) >> 8);
                    arrCommSelectInput[row] = (byte)(settingInfo.RetryCycle | (modbusMasterSettings.CommStatusErrorOptions ? 0x00 : 0x10));
                    arrCommTimeOver[row] = settingInfo.ReceiveTimeOut;
                    arrCommDevice[row] = 0x00;
                }
            }
            else
            {
                int modeID = FASConstants.MAINTENANCE;
                byte mode = MODE.K0;
                if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_USER_PROTOCOL")))
                {
                    modeID = FASConstants.USER;
                    mode = MODE.U0;
                }
                else if (strSelMode.Equals(xmlResourceManager.GetMLString("IDS_MODBUS_RTU_SLAVE")))
                {
                    modeID = FASConstants.MODBUS_RTU_SLAVE;
                    mode = MODE.RS_SLVE;
                }
                bool newRecord = strSelMode != Convert.ToString(dgvPortCommunicationMode.Rows[row].Cells["Col_Mode"].Value);

                using (CommunicationParameterSettingsDialog communicationParameterSettingsDialog = new CommunicationParameterSettingsDialog(
                    arrCommSelectInput[row], arrCommTimeOver[row], arrCommFormat[row], arrCommDevice[row], modeID, newRecord,
                    strModeWithPort, false, row + 1, false, string.Empty, tagManager))
                {
                    if (communicationParameterSettingsDialog.ShowDialog() != DialogResult.OK)
                    {
                        fasCommunicationGridTabCode.DisplayPortSetting2(row);
                        return;
                    }
                    htModbusInfoLocal.Remove(row + 1);
                    arrCommMode[row] = mode;
                    arrCommSelectInput[row] = communicationParameterSettingsDialog.byteCommSelectInput;
                    arrCommTimeOver[row] = communicationParameterSettingsDialog.byteCommTimeOver;
                    arrCommFormat[row] = communicationParameterSettingsDialog.byteCommFormat;
                    arrCommDevice[row] = communicationParameterSettingsDialog.byteCommDevice;
                }
            }
            fasCommunicationGridTabCode.DisplayPortSetting2(row);
        }

        #endregion
    }
}
