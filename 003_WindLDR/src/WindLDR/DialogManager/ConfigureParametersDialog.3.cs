using System;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;
using WindLDR.DataClasses.Instructions.MacroInstructions;

namespace WindLDR.DialogManager
{
    public partial class ConfigureParametersDialog : Form
    {
        #region Grid rows

        /// <summary>
        /// An empty row of the grids' row height.
        /// </summary>
        private DataGridViewRow GetGridRow()
        {
            return new DataGridViewRow { Height = 21 };
        }

        /// <summary>
        /// A row without filter and scale: signal type, data type, range and registers.
        /// </summary>
        private void SetRowValues(ref DataGridViewX grid, int row, string channel, string signalType, bool signalTypeReadOnly,
            string dataType, bool dataTypeReadOnly, string min, string max, string dataOperand, string statusOperand)
        {
            SetRowValues(ref grid, row, channel, string.Empty, true, signalType, signalTypeReadOnly, dataType, dataTypeReadOnly, string.Empty, min, max, dataOperand, statusOperand);
        }

        /// <summary>
        /// A row without signal type: filter, data type, scale, range and registers.
        /// </summary>
        private void SetRowValues(ref DataGridViewX grid, int row, string channel, string filter, bool filterReadOnly,
            string dataType, bool dataTypeReadOnly, string scale, string min, string max, string dataOperand, string statusOperand)
        {
            SetRowValues(ref grid, row, channel, filter, filterReadOnly, string.Empty, true, dataType, dataTypeReadOnly, scale, min, max, dataOperand, statusOperand);
        }

        /// <summary>
        /// A row without scale: filter, signal type, data type, range and registers.
        /// </summary>
        private void SetRowValues(ref DataGridViewX grid, int row, string channel, string filter, bool filterReadOnly, string signalType, bool signalTypeReadOnly,
            string dataType, bool dataTypeReadOnly, string min, string max, string dataOperand, string statusOperand)
        {
            SetRowValues(ref grid, row, channel, filter, filterReadOnly, signalType, signalTypeReadOnly, dataType, dataTypeReadOnly, string.Empty, min, max, dataOperand, statusOperand);
        }

        /// <summary>
        /// Writes one channel row; a read-only cell is greyed and cannot be edited. The channel
        /// name and the registers are never edited.
        /// </summary>
        private void SetRowValues(ref DataGridViewX grid, int row, string channel, string filter, bool filterReadOnly, string signalType, bool signalTypeReadOnly,
            string dataType, bool dataTypeReadOnly, string scale, string min, string max, string dataOperand, string statusOperand)
        {
            DataGridViewCellCollection cells = grid.Rows[row].Cells;
            string[] values = { channel, filter, signalType, dataType, scale, min, max, dataOperand, statusOperand };
            bool[] readOnly = { true, filterReadOnly, true, true, true, false, false, true, true };
            for (int i = 0; i < values.Length; i++)
            {
                cells[i].Value = values[i];
                cells[i].ReadOnly = readOnly[i];
            }
            // Signal type, data type and scale are chosen from the drop-down, never typed; a
            // read-only one shows no drop-down either.
            bool channelUnused = signalTypeReadOnly && dataTypeReadOnly;
            cells[(int)gridColumn.Min].ReadOnly = channelUnused;
            cells[(int)gridColumn.Max].ReadOnly = channelUnused;
            SetGreyed(cells[(int)gridColumn.Filter], filterReadOnly);
            SetGreyed(cells[(int)gridColumn.SignalType], signalTypeReadOnly);
            SetGreyed(cells[(int)gridColumn.DataType], dataTypeReadOnly);
            SetGreyed(cells[(int)gridColumn.Min], channelUnused);
            SetGreyed(cells[(int)gridColumn.Max], channelUnused);
        }

        /// <summary>
        /// Writes one row of the thermistor grid.
        /// </summary>
        private void SetRowValuesForSlaveGrid(ref DataGridViewX grid, int row, string channel, string type, string r0, string t0, string b, bool readOnly)
        {
            DataGridViewCellCollection cells = grid.Rows[row].Cells;
            string[] values = { channel, type, r0, t0, b };
            for (int i = 0; i < values.Length; i++)
            {
                cells[i].Value = values[i];
                cells[i].ReadOnly = i < SlaveColumnR0 || readOnly;
                SetGreyed(cells[i], i > 0 && readOnly);
            }
        }

        private static void SetGreyed(DataGridViewCell cell, bool greyed)
        {
            cell.Style.BackColor = greyed ? SystemColors.Control : SystemColors.Window;
        }

        #endregion

        #region Channel settings as shown

        private string GetSignalTypeString(int channel)
        {
            return GetSignalTypeString(anstModules.GetSignalType(moduleID, channel));
        }

        private string GetSignalTypeString(ValterenAnalogModule.Signal_Type signalType)
        {
            switch (signalType)
            {
                case ValterenAnalogModule.Signal_Type.VOLTAGE_INPUT:
                    return xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT");
                case ValterenAnalogModule.Signal_Type.CURRENT_INPUT:
                    return xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT");
                case ValterenAnalogModule.Signal_Type.TYPE_K:
                    return xmlResourceManager.GetMLString("IDS_ANST_TYPE_K");
                case ValterenAnalogModule.Signal_Type.TYPE_J:
                    return xmlResourceManager.GetMLString("IDS_ANST_TYPE_J");
                case ValterenAnalogModule.Signal_Type.TYPE_T:
                    return xmlResourceManager.GetMLString("IDS_ANST_TYPE_T");
                case ValterenAnalogModule.Signal_Type.PT_100:
                    return xmlResourceManager.GetMLString("IDS_ANST_PT100");
                case ValterenAnalogModule.Signal_Type.PT_1000:
                    return xmlResourceManager.GetMLString("IDS_ANST_PT1000");
                case ValterenAnalogModule.Signal_Type.NI_100:
                    return xmlResourceManager.GetMLString("IDS_ANST_NI100");
                case ValterenAnalogModule.Signal_Type.NI_1000:
                    return xmlResourceManager.GetMLString("IDS_ANST_NI1000");
                case ValterenAnalogModule.Signal_Type.NOT_USED:
                    return xmlResourceManager.GetMLString("IDS_ANST_NOT_USED");
            }
            return string.Empty;
        }

        private string GetDataTypeString(int channel)
        {
            return GetDataTypeString(anstModules.GetDataType(moduleID, channel));
        }

        private string GetDataTypeString(ValterenAnalogModule.Data_Type dataType)
        {
            switch (dataType)
            {
                case ValterenAnalogModule.Data_Type.BINARY_DATA:
                    return xmlResourceManager.GetMLString("IDS_ANST_12BIT");
                case ValterenAnalogModule.Data_Type.OPTIONAL_RANGE:
                    return xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE");
                case ValterenAnalogModule.Data_Type.CELSIUS:
                    return xmlResourceManager.GetMLString("IDS_ANST_CELSIUS");
                case ValterenAnalogModule.Data_Type.FAHRENHEIT:
                    return xmlResourceManager.GetMLString("IDS_ANST_FAHRENHEIT");
                case ValterenAnalogModule.Data_Type.RESISTANCE:
                    return xmlResourceManager.GetMLString("IDS_ANST_RESISTANCE");
            }
            return string.Empty;
        }

        private string GetMinimumValue(int channel)
        {
            return anstModules.GetModule(moduleID).GetMinimumValue(channel).ToString();
        }

        private string GetMaximumValue(int channel)
        {
            return anstModules.GetModule(moduleID).GetMaximumValue(channel).ToString();
        }

        #endregion

        #region Settings drop-down

        /// <summary>
        /// The drop-down's choices, replacing those it had.
        /// </summary>
        private void AddItemsInComboBox(ComboBox comboBox, params string[] items)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items);
        }

        private Point GetComboBoxLocation(DataGridViewCellEventArgs e)
        {
            return GetComboBoxLocation(e.ColumnIndex, e.RowIndex, grdViewDRAllocation);
        }

        private Point GetComboBoxLocation(DataGridViewCellMouseEventArgs e)
        {
            return GetComboBoxLocation(e.ColumnIndex, e.RowIndex, grdViewDRAllocation);
        }

        private Point GetComboBoxLocation(DataGridViewCellEventArgs e, DataGridView grid)
        {
            return GetComboBoxLocation(e.ColumnIndex, e.RowIndex, grid);
        }

        private Point GetComboBoxLocation(DataGridViewCellMouseEventArgs e, DataGridView grid)
        {
            return GetComboBoxLocation(e.ColumnIndex, e.RowIndex, grid);
        }

        /// <summary>
        /// The top left corner of the cell, in the dialog's coordinates.
        /// </summary>
        private static Point GetComboBoxLocation(int column, int row, DataGridView grid)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            return new Point(grid.Left + cell.Left, grid.Top + cell.Top);
        }

        private void ShowSettingsComboBox(DataGridViewCellEventArgs e, Point location)
        {
            ShowSettingsComboBox(e.ColumnIndex, e.RowIndex, location, grdViewDRAllocation);
        }

        private void ShowSettingsComboBox(DataGridViewCellMouseEventArgs e, Point location)
        {
            ShowSettingsComboBox(e.ColumnIndex, e.RowIndex, location, grdViewDRAllocation);
        }

        private void ShowSettingsComboBox(DataGridViewCellEventArgs e, Point location, DataGridView grid)
        {
            ShowSettingsComboBox(e.ColumnIndex, e.RowIndex, location, grid);
        }

        private void ShowSettingsComboBox(DataGridViewCellMouseEventArgs e, Point location, DataGridView grid)
        {
            ShowSettingsComboBox(e.ColumnIndex, e.RowIndex, location, grid);
        }

        /// <summary>
        /// Shows the drop-down over the cell, with the cell's setting selected.
        /// </summary>
        private void ShowSettingsComboBox(int column, int row, Point location, DataGridView grid)
        {
            comboBoxGrid = grid;
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            cmbSettings.Location = location;
            cmbSettings.Width = Math.Max(cell.Width, 60);
            int index = cmbSettings.Items.IndexOf(Convert.ToString(grid.Rows[row].Cells[column].Value));
            if (index >= 0)
            {
                cmbSettings.SelectedIndex = index;
            }
            cmbSettings.Visible = true;
            cmbSettings.BringToFront();
            cmbSettings.Focus();
        }

        private void HideSettingsComboBox()
        {
            cmbSettings.Visible = false;
        }

        /// <summary>
        /// Puts the chosen setting into the cell and into the module's channel.
        /// </summary>
        private void cmbSettings_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string text = Convert.ToString(cmbSettings.SelectedItem);
            if (comboBoxGrid == grdSlave)
            {
                anstModules.SetThermistorType(moduleID, thermisterRowNumber, (ValterenAnalogModule.Thermistor_Type)cmbSettings.SelectedIndex);
                grdSlave.Rows[thermisterRowNumber].Cells[thermisterColumnNumber].Value = text;
            }
            else
            {
                switch ((gridColumn)columnNumber)
                {
                    case gridColumn.SignalType:
                        foreach (ValterenAnalogModule.Signal_Type type in Enum.GetValues(typeof(ValterenAnalogModule.Signal_Type)))
                        {
                            if (GetSignalTypeString(type) == text
                                || (type == ValterenAnalogModule.Signal_Type.VOLTAGE_INPUT && text == xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_OUTPUT")))
                            {
                                anstModules.SetSignalType(moduleID, rowNumber, type);
                            }
                        }
                        break;
                    case gridColumn.DataType:
                        foreach (ValterenAnalogModule.Data_Type type in Enum.GetValues(typeof(ValterenAnalogModule.Data_Type)))
                        {
                            if (GetDataTypeString(type) == text)
                            {
                                anstModules.SetDataType(moduleID, rowNumber, type);
                            }
                        }
                        break;
                    case gridColumn.Scale:
                        // x1, x10 and x100 are the magnification codes 1 to 3.
                        anstModules.SetDataMag(moduleID, rowNumber, (ValterenAnalogModule.Magnification)(cmbSettings.SelectedIndex + 1));
                        break;
                    case gridColumn.Min:
                        anstModules.SetMinimumValue(moduleID, rowNumber, int.Parse(text));
                        break;
                }
                grdViewDRAllocation.Rows[rowNumber].Cells[columnNumber].Value = text;
            }
            HideSettingsComboBox();
        }

        #endregion

        #region Grid events

        private void grdViewDRAllocation_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            switch (anstModules.GetModuleType(moduleID))
            {
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                    L03A1_CellMouseDown(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
                    L03AP1_CellMouseDown(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
                    J2A1_CellMouseDown(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                    J4CN1_CellMouseDown(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                    J8C1_CellMouseDown(e);
                    break;
                default:
                    HideSettingsComboBox();
                    break;
            }
        }

        private void grdViewDRAllocation_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            switch (anstModules.GetModuleType(moduleID))
            {
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                    SetDRGridComboBoxesForL03A1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
                    SetDRGridComboBoxesForL03AP1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
                    SetDRGridComboBoxesForJ2A1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                    SetDRGridComboBoxesForJ4CN1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                    SetDRGridComboBoxesForJ8C1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
                    SetDRGridComboBoxesForJ8AT1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1:
                    SetDRGridComboBoxesForK1A1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
                    SetDRGridComboBoxesForK2C1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
                    SetDRGridComboBoxesForK4A1(e);
                    break;
            }
        }

        /// <summary>
        /// A cell reached with the keyboard opens its drop-down as a click does.
        /// </summary>
        private void grdViewDRAllocation_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (Control.MouseButtons != MouseButtons.None)
            {
                return;
            }
            switch (anstModules.GetModuleType(moduleID))
            {
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                    L03A1_CellKeyDown(e);
                    SetDRGridComboBoxesForL03A1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
                    L03AP1_CellKeyDown(e);
                    SetDRGridComboBoxesForL03AP1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
                    J2A1_CellKeyDown(e);
                    SetDRGridComboBoxesForJ2A1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                    J4CN1_CellKeyDown(e);
                    SetDRGridComboBoxesForJ4CN1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                    J8C1_CellKeyDown(e);
                    SetDRGridComboBoxesForJ8C1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
                    HideSettingsComboBox();
                    SetDRGridComboBoxesForJ8AT1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1:
                    HideSettingsComboBox();
                    SetDRGridComboBoxesForK1A1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
                    HideSettingsComboBox();
                    SetDRGridComboBoxesForK2C1(e);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
                    HideSettingsComboBox();
                    SetDRGridComboBoxesForK4A1(e);
                    break;
            }
        }

        /// <summary>
        /// A typed filter or range value goes into the channel; a value that is no number is
        /// replaced by the channel's setting.
        /// </summary>
        private void grdViewDRAllocation_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = grdViewDRAllocation.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ValterenAnalogModule module = anstModules.GetModule(moduleID);
            int value;
            bool valid = int.TryParse(Convert.ToString(cell.Value), out value);
            switch ((gridColumn)e.ColumnIndex)
            {
                case gridColumn.Filter:
                    if (valid) anstModules.SetFilterValue(moduleID, e.RowIndex, value);
                    cell.Value = module.GetFilterValue(e.RowIndex).ToString();
                    break;
                case gridColumn.Min:
                    if (valid) anstModules.SetMinimumValue(moduleID, e.RowIndex, value);
                    cell.Value = GetMinimumValue(e.RowIndex);
                    break;
                case gridColumn.Max:
                    if (valid) anstModules.SetMaximumValue(moduleID, e.RowIndex, value);
                    cell.Value = GetMaximumValue(e.RowIndex);
                    break;
            }
        }

        private void grdSlave_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            HideSettingsComboBox();
            if (e.RowIndex >= 0)
            {
                SetSlaveGridComboBoxesForJ8AT1(e);
            }
        }

        /// <summary>
        /// A typed R0, T0 or B value goes into the thermistor group of the row.
        /// </summary>
        private void grdSlave_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = grdSlave.Rows[e.RowIndex].Cells[e.ColumnIndex];
            int value;
            if (int.TryParse(Convert.ToString(cell.Value), out value))
            {
                switch (e.ColumnIndex)
                {
                    case SlaveColumnR0:
                        anstModules.SetThermistorR0Value(moduleID, e.RowIndex, value);
                        break;
                    case SlaveColumnT0:
                        anstModules.SetThermistorT0Value(moduleID, e.RowIndex, value);
                        break;
                    case SlaveColumnB:
                        anstModules.SetThermistorBValue(moduleID, e.RowIndex, value);
                        break;
                }
            }
            cell.Value = (e.ColumnIndex == SlaveColumnR0 ? anstModules.GetThermistorR0Value(moduleID, e.RowIndex)
                : e.ColumnIndex == SlaveColumnT0 ? anstModules.GetThermistorT0Value(moduleID, e.RowIndex)
                : anstModules.GetThermistorBValue(moduleID, e.RowIndex)).ToString();
        }

        #endregion

        private void chkAnalogInputError_CheckedChanged(object sender, EventArgs e)
        {
            grpAnalogInputError.Enabled = chkAnalogInputError.Checked;
        }

        /// <summary>
        /// Closes the dialog; the analog input error check and its tolerances go into the module
        /// of a current input module.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (chkAnalogInputError.Visible)
            {
                ValterenAnalogModule module = anstModules.GetModule(moduleID);
                module.SetAnalogInputErrorSettingsCheck(chkAnalogInputError.Checked ? 1 : 0);
                module.SetMinimumValueTolerance((int)nudMinimumTolerance.Value);
                module.SetMaximumValueTolerance((int)nudMaximumTolerance.Value);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
