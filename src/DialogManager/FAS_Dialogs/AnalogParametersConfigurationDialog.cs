/*
 * Edits the settings of a two-channel analog cartridge and packs them into a 16-byte settings
 * array. The constructor builds the grid for the given cartridge type and port, then decodes the
 * caller's array into each row's signal type, data format, range and filter, keeping the decoded
 * numbers in shared fields such as minValue1 and filterValue1. While the user edits, the grid's
 * combo editing control is wired to per-row handlers that rebuild the data format list and
 * recompute the Min and Max cells. On OK the ranges are read back from the cells, checked, and
 * written into the same array. Only grid rows 0 and 1 carry channel data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WLRNV4CommonDialog.Controls.DataGridViewControlLib;

namespace DialogManager.FAS_Dialogs
{
    public partial class AnalogParametersConfigurationDialog : Form
    {
        /// <summary>
        /// The order of steps matters: the type and port must be stored before the grid is built,
        /// because InitializeParameteSettingGrid branches on both. The grid must exist before
        /// ConvertDataToDialog runs, because that method writes into its cells and into the combo
        /// cells captured during setup. fasByteArray must hold at least 16 bytes, since bytes 0 to
        /// 15 are read and written.
        /// </summary>
        public AnalogParametersConfigurationDialog(string type, int portNo, byte[] fasByteArray)
        {
            // Creates the designer controls, including the grid whose columns 0 to 7 are Channel,
            // Filter, SignalType, DataType, Min, Max, Data and Status in that order; every column
            // index used in this class relies on that order.
            InitializeComponent();

            // The cartridge type selects the signal list, the channel labels and the type code
            // later written to byte 0.
            selectedCartridgeType = type;
            selectedPortNo = portNo;

            // Builds rows and default values before any saved setting is applied;
            // ConvertDataToDialog then overwrites most of these defaults with decoded values.
            InitializeParameteSettingGrid();

            // Arrays are reference types, so this shares the caller's buffer rather than copying
            // it, and replaces the 16-byte array the field was initialised with;
            // ConvertDialogToData later writes the edited settings straight into the caller's
            // array.
            arrAnalogCartridgeSettings = fasByteArray;
            // Decodes bytes 2 to 15 into the grid; it relies on cmbDataTypeForRow1 and
            // cmbDataTypeForRow2, which the grid setup has just assigned.
            ConvertDataToDialog();

            MultiLanguage.Default.UpdateStrings(this);

            // Both captions are formatted after UpdateStrings, so the port number and the
            // cartridge type are filled into the last text each control receives in the
            // constructor.
            Text = string.Format(xmlResourceManager.GetMLString("ANALOG_CARTRIDGE_CONFIGURATION_DIALOG_0"), selectedPortNo);
            lblAnalogCartridgeType.Text = string.Format(xmlResourceManager.GetMLString("ANALOG_PARAMETERS_CONFIGURATION_DIALOGUE_TYPE_FOR_ANALOG_CATRIDGE"), selectedCartridgeType);
        }

        /// <summary>
        /// Shared resource manager for every header, list item and message; signal and format
        /// matching compares grid text with strings it returns, so filling and comparing must use
        /// the same keys.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #region Global Initialisation

        /// <summary>
        /// Channel prefixes combined with the cartridge terminal names, e.g. IN0 and AI2 give "IN0
        /// : AI2" through the "{0} : {1}" fallback format.
        /// </summary>
        private string IN0 = "IN0";
        private string IN1 = "IN1";
        private string OUT0 = "OUT0";
        private string OUT1 = "OUT1";
        /// <summary>
        /// Must equal the Name of the designer's data format column (column 3); the data format
        /// handlers compare the current cell's column name against it.
        /// </summary>
        private string getColumnName = "DataType";

        private string selectedCartridgeType = string.Empty;

        /// <summary>
        /// Row 1's decoded data format and signal type, assigned by SetCHSettings from byte 2 and
        /// read by ConvertDataToDialog to fill the grid.
        /// </summary>
        private string dataType1 = string.Empty;
        private string signalType1 = string.Empty;

        /// <summary>
        /// Row 2 counterparts, decoded from byte 3.
        /// </summary>
        private string dataType2 = string.Empty;
        private string signalType2 = string.Empty;

        /// <summary>
        /// Bounds shown for Binary data, 0 to 4095, in every signal type; they are only displayed,
        /// in read-only text cells.
        /// </summary>
        private int binDataMaxValue = 4095;
        private int binDataMinValue = 0;
        /// <summary>
        /// Bounds for Optional range: the full signed 16-bit span, matching the two bytes each Min
        /// or Max occupies in the settings array.
        /// </summary>
        private int optionalRangeMinValue = -32768;
        private int optionalRangeMaxValue = 32767;


        // BinaryData
        private string strbinarydataType = XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data");
        /// <summary>
        /// The four data format names; list items, comparisons and the bit encoding in
        /// GetCHSettings and SetCHSettings all key on these exact strings, and every list
        /// FillDataTypeComboBox builds puts Binary data first and Optional range second.
        /// </summary>
        private string strOptionalRangedataType = XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range");
        private string strFahrenheitdataType = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_F_UNIT_0", "Fahrenheit (°F)");
        private string strCelsiusdataType = XMLResourceManager.Default.GetMLString("ANALOG_PARAM_CONFIG_C_UNIT_0", "Celsius (°C)");

        #endregion Global Initialisation

        #region Initialisation

        /// <summary>
        /// InitializeParameteSettingGrid
        /// </summary>
        private void InitializeParameteSettingGrid()
        {
            // Eight rows are created but only rows 0 and 1 hold channels; rows 2 to 7 become empty
            // read-only text cells at the end of this method.
            dgvConfigureParameterAnalogCartridges.RowCount = 8;

            // Headers are set by column index, so the order in the designer's column list must not
            // change.
            dgvConfigureParameterAnalogCartridges.Columns[0].HeaderText = xmlResourceManager.GetMLString("CHANNEL_0", "Channel");
            dgvConfigureParameterAnalogCartridges.Columns[1].HeaderText = xmlResourceManager.GetMLString("FILTER_0", "Filter (ms)");
            dgvConfigureParameterAnalogCartridges.Columns[2].HeaderText = xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
            dgvConfigureParameterAnalogCartridges.Columns[3].HeaderText = xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
            dgvConfigureParameterAnalogCartridges.Columns[4].HeaderText = xmlResourceManager.GetMLString("MIN_0", "Min.");
            dgvConfigureParameterAnalogCartridges.Columns[5].HeaderText = xmlResourceManager.GetMLString("MAX_0", "Max.");
            dgvConfigureParameterAnalogCartridges.Columns[6].HeaderText = xmlResourceManager.GetMLString("DATA_0", "Data");
            dgvConfigureParameterAnalogCartridges.Columns[7].HeaderText = xmlResourceManager.GetMLString("FORCE_GRID_STATUS", "Status");

            // Input cartridges label their rows IN0 and IN1, output cartridges OUT0 and OUT1, each
            // paired with a terminal name chosen by port: port 1 uses 2 and 3, any other port 4
            // and 5. Any other cartridge type leaves the Channel cells empty.
            switch (selectedCartridgeType)
            {
                case "FC6A-PJ2A":
                case "FC6A-PJ2CP":
                    if (selectedPortNo == 1)
                    {
                        string row1 = xmlResourceManager.GetMLString("SECOND_LINE_TEXT", "{0} : {1}");
                        dgvConfigureParameterAnalogCartridges.Rows[0].Cells[0].Value = string.Format(row1, IN0, "AI2");

                        string row2 = xmlResourceManager.GetMLString("THIRD_LINE_TEXT", "{0} : {1}");
                        dgvConfigureParameterAnalogCartridges.Rows[1].Cells[0].Value = string.Format(row2, IN1, "AI3");
                    }
                    else
                    {
                        string row1 = xmlResourceManager.GetMLString("SECOND_LINE_TEXT", "{0} : {1}");
                        dgvConfigureParameterAnalogCartridges.Rows[0].Cells[0].Value = string.Format(row1, IN0, "AI4");

                        string row2 = xmlResourceManager.GetMLString("THIRD_LINE_TEXT", "{0} : {1}");
                        dgvConfigureParameterAnalogCartridges.Rows[1].Cells[0].Value = string.Format(row2, IN1, "AI5");
                    }
                    break;

                case "FC6A-PK2AV":
                case "FC6A-PK2AW":
                    if (selectedPortNo == 1)
                    {
                        string row1 = xmlResourceManager.GetMLString("SECOND_LINE_TEXT", "{0} : {1}");
                        dgvConfigureParameterAnalogCartridges.Rows[0].Cells[0].Value = string.Format(row1, OUT0, "AQ2");

                        string row2 = xmlResourceManager.GetMLString("THIRD_LINE_TEXT", "{0} : {1}");
                        dgvConfigureParameterAnalogCartridges.Rows[1].Cells[0].Value = string.Format(row2, OUT1, "AQ3");
                    }
                    else
                    {
                        string row1 = xmlResourceManager.GetMLString("SECOND_LINE_TEXT", "{0} : {1}");
                        dgvConfigureParameterAnalogCartridges.Rows[0].Cells[0].Value = string.Format(row1, OUT0, "AQ4");

                        string row2 = xmlResourceManager.GetMLString("THIRD_LINE_TEXT", "{0} : {1}");
                        dgvConfigureParameterAnalogCartridges.Rows[1].Cells[0].Value = string.Format(row2, OUT1, "AQ5");
                    }
                    break;
            }

            // Input cartridges keep the designer's integer input cells in the Filter column, while
            // output cartridges get them replaced so no filter can be entered.
            switch (selectedCartridgeType)
            {
                case "FC6A-PJ2A":
                case "FC6A-PJ2CP":
                    dgvConfigureParameterAnalogCartridges.Rows[0].Cells[1].Style.BackColor = Color.White;
                    dgvConfigureParameterAnalogCartridges.Rows[0].Cells[1].Style.BackColor = Color.White;
                    break;
                case "FC6A-PK2AV":
                case "FC6A-PK2AW":
                    // Assigning a new cell object swaps out the Filter column's integer input cell
                    // for this row only; the replacements are plain, empty and read-only.
                    dgvConfigureParameterAnalogCartridges.Rows[0].Cells[1] = new DataGridViewTextBoxCell();
                    dgvConfigureParameterAnalogCartridges.Rows[1].Cells[1] = new DataGridViewTextBoxCell();
                    dgvConfigureParameterAnalogCartridges.Rows[0].Cells[1].Value = "";
                    dgvConfigureParameterAnalogCartridges.Rows[1].Cells[1].Value = "";
                    dgvConfigureParameterAnalogCartridges.Rows[0].Cells[1].ReadOnly = true;
                    dgvConfigureParameterAnalogCartridges.Rows[1].Cells[1].ReadOnly = true;
                    break;
            }

            #region First Row

            // fill signal type combobox for First Row
            cmbSignalTypeForRow1 = (DataGridViewComboBoxCell)dgvConfigureParameterAnalogCartridges.Rows[0].Cells[2];
            // Fills row 1's signal list for the cartridge type; for a type not handled there the
            // list stays empty and the Items indexing below throws, so the type must be one of the
            // four names listed in AddItemsToSignalTypeComboBox.
            AddItemsToSignalTypeComboBox(selectedCartridgeType, cmbSignalTypeForRow1);

            // Output cartridges start with item 1, which AddItemsToSignalTypeComboBox makes
            // Unused, so their channels begin disabled; input cartridges start with their first
            // signal type.
            if(selectedCartridgeType == "FC6A-PK2AV" || selectedCartridgeType == "FC6A-PK2AW")
            {
                dgvConfigureParameterAnalogCartridges.Rows[0].Cells[2].Value = (cmbSignalTypeForRow1.Items[1]).ToString();
            }
            else
            {
                dgvConfigureParameterAnalogCartridges.Rows[0].Cells[2].Value = (cmbSignalTypeForRow1.Items[0]).ToString();
            }


            // fill data type combobox for First Row
            cmbDataTypeForRow1 = (DataGridViewComboBoxCell)dgvConfigureParameterAnalogCartridges.Rows[0].Cells[3];
            
            // The data format list is built from item 0 of the signal list, not from the value
            // just selected; e.g. for FC6A-PK2AV item 0 is 0 to 10V DC, which yields Binary data
            // and Optional range.
            FillDataTypeComboBox(cmbSignalTypeForRow1.Items[0].ToString(), cmbDataTypeForRow1, 0);

            #endregion First Row

            #region Second Row

            // fill signal type combobox for Second Row
            cmbSignalTypeForRow2 = (DataGridViewComboBoxCell)dgvConfigureParameterAnalogCartridges.Rows[1].Cells[2];
            // Row 2 repeats the row 1 steps on its own combo cells.
            AddItemsToSignalTypeComboBox(selectedCartridgeType, cmbSignalTypeForRow2);

            if (selectedCartridgeType == "FC6A-PK2AV" || selectedCartridgeType == "FC6A-PK2AW")
            {
                dgvConfigureParameterAnalogCartridges.Rows[1].Cells[2].Value = (cmbSignalTypeForRow2.Items[1]).ToString();
            }
            else
            {
                dgvConfigureParameterAnalogCartridges.Rows[1].Cells[2].Value = (cmbSignalTypeForRow2.Items[0]).ToString();
            }

            // fill data type combobox for Second Row
            cmbDataTypeForRow2 = (DataGridViewComboBoxCell)dgvConfigureParameterAnalogCartridges.Rows[1].Cells[3];
            FillDataTypeComboBox(cmbSignalTypeForRow2.Items[0].ToString(), cmbDataTypeForRow2, 1);

            #endregion Second Row

            #region Calculate min max value for combobox selected first index item

            //  First Row
            if (cmbDataTypeForRow1.Items.Count > 0)
            {
                // Seeds Min and Max from the first signal and first data format before any saved
                // data is applied; e.g. for FC6A-PJ2CP this is Type K with Binary data, giving 0
                // and 4095.
                CalculateMinMaxValueRange(cmbSignalTypeForRow1.Items[0].ToString(), cmbDataTypeForRow1.Items[0].ToString(), 0);
            }
            else
            {
                // An empty list means FillDataTypeComboBox found no formats for the signal, so the
                // rest of the row is greyed out and made read-only.
                DisableNextCells(0);
            }

            //  Second Row
            if (cmbDataTypeForRow2.Items.Count > 0)
            {
                CalculateMinMaxValueRange(cmbSignalTypeForRow2.Items[0].ToString(), cmbDataTypeForRow2.Items[0].ToString(), 1);
            }
            else
            {
                DisableNextCells(1);
            }

            #endregion Calculate min max value for combobox selected first index item

            // Memory mapping for AnalogCartridge
            switch (selectedPortNo)
            {
                // The Data and Status columns show register names fixed by port; only ports 1 and
                // 2 are mapped, and any other port leaves both columns blank.
                case 1:
                    dgvConfigureParameterAnalogCartridges.Rows[0].Cells[6].Value = "D8176";
                    dgvConfigureParameterAnalogCartridges.Rows[0].Cells[7].Value = "D8178";
                    dgvConfigureParameterAnalogCartridges.Rows[1].Cells[6].Value = "D8177";
                    dgvConfigureParameterAnalogCartridges.Rows[1].Cells[7].Value = "D8179";
                    break;

                case 2:
                    dgvConfigureParameterAnalogCartridges.Rows[0].Cells[6].Value = "D8186";
                    dgvConfigureParameterAnalogCartridges.Rows[0].Cells[7].Value = "D8188";
                    dgvConfigureParameterAnalogCartridges.Rows[1].Cells[6].Value = "D8187";
                    dgvConfigureParameterAnalogCartridges.Rows[1].Cells[7].Value = "D8189";
                    break;
            }
            // Made read-only whatever the port, since these columns are for display only.
            dgvConfigureParameterAnalogCartridges.Rows[0].Cells[6].ReadOnly = true;
            dgvConfigureParameterAnalogCartridges.Rows[0].Cells[7].ReadOnly = true;
            dgvConfigureParameterAnalogCartridges.Rows[1].Cells[6].ReadOnly = true;
            dgvConfigureParameterAnalogCartridges.Rows[1].Cells[7].ReadOnly = true;

            // Rows 2 to 7: every cell becomes an empty, grey, read-only text cell.
            for (int rowIndex = 2; rowIndex <= 7; rowIndex++)
            {
                for (int colIndex = 0; colIndex <= 7; colIndex++)
                {
                    // Columns 2 and 3 still hold the designer's combo cells at this point, so the
                    // cast is valid only there; their drop-down display is cleared before the cell
                    // is replaced.
                    if(colIndex == 2 || colIndex == 3)
                    {
                        ((DataGridViewComboBoxCell)this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[colIndex]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    }
                    // Assigning a new cell replaces the column's own cell type for this row only.
                    dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[colIndex] = new DataGridViewTextBoxCell();
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[colIndex].Style.BackColor = SystemColors.Control;
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[colIndex].Value = string.Empty;
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[colIndex].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// EnableAndDisableMinMaxColum
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="rowNumber"></param>
        private void EnableAndDisableMinMaxColum(object sender, int rowNumber)
        {
            // The sender is the grid's combo editing control; SelectedIndex -1 means nothing is
            // selected, and then the Min and Max cells are left as they are.
            int selectedindex = ((ComboBox)sender).SelectedIndex;

            if (selectedindex != -1)
            {
                for (int colIndex = 4; colIndex <= 5; colIndex++)
                {
                    // Index 1 is Optional range in every list FillDataTypeComboBox builds, so only
                    // that choice makes Min and Max editable; Binary data, Celsius and Fahrenheit
                    // make them grey and read-only.
                    if (selectedindex == 1)
                    {
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[colIndex].Style.BackColor = Color.White;
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[colIndex].ReadOnly = false;
                    }
                    else
                    {
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[colIndex].Style.BackColor = SystemColors.Control;
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[colIndex].ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// cmbDataTypeForRow1_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDataTypeForRow1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Attached to the editing control's SelectedValueChanged by the EditingControlShowing
            // handler; the current column name is checked against getColumnName so changes fired
            // while the control serves another column are ignored.
            string selectedColumnName = dgvConfigureParameterAnalogCartridges.Columns[dgvConfigureParameterAnalogCartridges.CurrentCell.ColumnIndex].Name;

            // to get the selected value from combobox ex : binary data is 0, optional range is 1, Fahrenheit (°F) is 2, celsius is 3
            if (((DataGridViewComboBoxEditingControl)sender).EditingControlRowIndex == 0 && selectedColumnName == getColumnName)
            {
                // to determine the rectangle is falls in first row
                int rowNumber = 0;
                // Colours and read-only state are set first; CalculateMinMaxValueRange then
                // replaces cells 4 and 5 as the chosen format requires.
                EnableAndDisableMinMaxColum(sender, rowNumber);
                // Without a signal type there is no range to compute, so only the enabling step
                // applies.
                if (this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[2].Value != null)
                {
                    string signalType = this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[2].Value.ToString();
                    // The editing control's text is used rather than the cell value, because the
                    // new choice is not yet committed to the cell while editing.
                    string dataType = ((DataGridViewComboBoxEditingControl)sender).EditingControlFormattedValue.ToString();
                    // E.g. Type J with Celsius gives -2000 and 10000 tenths, shown as -200.0 and
                    // 1000.0.
                    CalculateMinMaxValueRange(signalType, dataType, rowNumber);
                }
            }
        }

        /// <summary>
        /// cmbDataTypeForRow2_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDataTypeForRow2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same steps as the row 1 handler, bound to row index 1.
            string selectedColumnName = this.dgvConfigureParameterAnalogCartridges.Columns[this.dgvConfigureParameterAnalogCartridges.CurrentCell.ColumnIndex].Name;

            if (((DataGridViewComboBoxEditingControl)sender).EditingControlRowIndex == 1 && selectedColumnName == getColumnName)
            {
                // rectangle is falls in second row
                int rowNumber = 1;
                EnableAndDisableMinMaxColum(sender, rowNumber);

                if (this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[2].Value != null)
                {
                    string signalType = this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[2].Value.ToString();
                    string dataType = ((DataGridViewComboBoxEditingControl)sender).EditingControlFormattedValue.ToString();
                    CalculateMinMaxValueRange(signalType, dataType, rowNumber);
                }
            }
        }

        /// <summary>
        /// cmbSignalTypeForRow2_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSignalTypeForRow2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires while the row 2 signal combo is being edited; the new text comes from the
            // editing control because the cell is not yet committed.
            if (((DataGridViewComboBoxEditingControl)sender).EditingControlRowIndex == 1)
            {
                string signalTypeForSecondRow = ((DataGridViewComboBoxEditingControl)sender).EditingControlFormattedValue.ToString();

                // Output cartridges: choosing a real signal re-enables the row that
                // DisableNextCells cleared when Unused was chosen.
                if (selectedCartridgeType == "FC6A-PK2AV" || selectedCartridgeType == "FC6A-PK2AW")
                {
                    // For Unused this block is skipped; the range step below then gets signal
                    // index 17 and calls DisableNextCells.
                    if (signalTypeForSecondRow != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                    {
                        dgvConfigureParameterAnalogCartridges.Rows[1].Cells[3].Style.BackColor = Color.White;
                        this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[4].Style.BackColor = SystemColors.Control;
                        this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[5].Style.BackColor = SystemColors.Control;

                        ((DataGridViewComboBoxCell)this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[3]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                        // Make enable
                        for (int index = 3; index < 6; index++)
                        {
                            // Unlocks data format, Min and Max; SetMinMaxDependingOnDataTypes
                            // later locks Min and Max again unless Optional range is chosen.
                            this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[index].ReadOnly = false;
                        }

                        // Restores the Data and Status register names, which DisableNextCells
                        // blanks.
                        switch (selectedPortNo)
                        {
                            case 1:
                                dgvConfigureParameterAnalogCartridges.Rows[1].Cells[6].Value = "D8177";
                                dgvConfigureParameterAnalogCartridges.Rows[1].Cells[7].Value = "D8179";
                                break;

                            case 2:
                                dgvConfigureParameterAnalogCartridges.Rows[1].Cells[6].Value = "D8187";
                                dgvConfigureParameterAnalogCartridges.Rows[1].Cells[7].Value = "D8189";
                                break;
                        }

                        // Re-reads the row's data format cell into the shared field, rebuilds its
                        // list for the new signal and selects Binary data, the first item.
                        cmbDataTypeForRow2 = (DataGridViewComboBoxCell)this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[3];
                        FillDataTypeComboBox(signalTypeForSecondRow, cmbDataTypeForRow2, 1);
                        this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[3].Value = strbinarydataType;
                    }
                }

                // Uses the committed data format, or the Binary data just selected above, to
                // recompute the range for the new signal.
                if (this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[3].Value != null)
                {
                    string dataType = this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[3].Value.ToString();

                    CalculateMinMaxValueRange(signalTypeForSecondRow, dataType, 1);
                }
            }
        }

        /// <summary>
        /// cmbSignalTypeForRow1_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSignalTypeForRow1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // To determine first row comboBox change event is fired
            if (((DataGridViewComboBoxEditingControl)sender).EditingControlRowIndex == 0)
            {
                // The new signal text comes from the editing control, as in the row 2 handler.
                string signalTypeForFirstRow = ((DataGridViewComboBoxEditingControl)sender).EditingControlFormattedValue.ToString();

                // Unlike the row 2 handler, which reacts to anything but Unused, this re-enables
                // row 1 only for the one real signal each output cartridge offers: 0 to 10V DC for
                // FC6A-PK2AV, 4 to 20mA DC for FC6A-PK2AW. && binds tighter than ||, so each
                // cartridge is paired with its own signal.
                if(selectedCartridgeType == "FC6A-PK2AV" && signalTypeForFirstRow == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC") 
                    || (selectedCartridgeType == "FC6A-PK2AW" && signalTypeForFirstRow == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC")))
                {
                    dgvConfigureParameterAnalogCartridges.Rows[0].Cells[3].Style.BackColor = Color.White;
                    dgvConfigureParameterAnalogCartridges.Rows[0].Cells[2].Style.BackColor = Color.White;
                    this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[4].Style.BackColor = SystemColors.Control;
                    this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[5].Style.BackColor = SystemColors.Control;

                    ((DataGridViewComboBoxCell)this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[3]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                    // Make Enabled
                    for (int index = 3; index < 6; index++)
                    {
                        this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[index].ReadOnly = false;
                    }

                    switch (selectedPortNo)
                    {
                        case 1:
                            dgvConfigureParameterAnalogCartridges.Rows[0].Cells[6].Value = "D8176";
                            dgvConfigureParameterAnalogCartridges.Rows[0].Cells[7].Value = "D8178";
                            break;

                        case 2:
                            dgvConfigureParameterAnalogCartridges.Rows[0].Cells[6].Value = "D8186";
                            dgvConfigureParameterAnalogCartridges.Rows[0].Cells[7].Value = "D8188";
                            break;
                    }

                    cmbDataTypeForRow1 = (DataGridViewComboBoxCell)dgvConfigureParameterAnalogCartridges.Rows[0].Cells[3];
                    FillDataTypeComboBox(signalTypeForFirstRow, cmbDataTypeForRow1, 0);
                    // Selects Binary data so the range below starts at 0 to 4095.
                    this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[3].Value = strbinarydataType;
                }

                // For input cartridges only this step runs: the committed data format is kept and
                // its range recomputed for the new signal.
                if (this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[3].Value != null)
                {
                    string dataType = this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[3].Value.ToString();

                    CalculateMinMaxValueRange(signalTypeForFirstRow, dataType, 0);
                }
            }
        }

        /// <summary>
        /// FillDataTypeComboBox
        /// </summary>
        /// <param name="signalType"></param>
        /// <param name="cmbDataType"></param>
        /// <param name="rowNumber"></param>
        private void FillDataTypeComboBox(string signalType, DataGridViewComboBoxCell cmbDataType, int rowNumber)
        {
            // Null guard; clearing first keeps the list from growing when the same cell is filled
            // again.
            if (cmbDataType != null)
            {
                if (cmbDataType.Items.Count != 0)
                {
                    cmbDataType.Items.Clear();
                }

                int signalItemIndex;

                // Unlocks cells 3 to 7 up front; the final else branch relocks them when the
                // signal has no formats.
                for (int index = 3; index <= 7; index++)
                {
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[index].ReadOnly = false;
                }
                // E.g. "Type K" gives 4, "Unused" 17, and unrecognised text 0.
                signalItemIndex = GetSignalItemIndex(signalType);

                // Indices 0 to 2, meaning unrecognised text, 0 to 10V DC and 0 to 20mA DC, get
                // only Binary data and Optional range.
                if (signalItemIndex <= 2 && signalItemIndex >= 0)
                {
                    if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                    {
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[3].Value = "";
                        return;
                    }

                    cmbDataType.Items.Add(strbinarydataType);
                    cmbDataType.Items.Add(strOptionalRangedataType);
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[3].Style.BackColor = Color.White;
                    ((DataGridViewComboBoxCell)this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[3]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                }
                else if (signalItemIndex > 2 && signalItemIndex <= 16)
                {
                    // 4 to 20mA DC (index 3) falls in this range but is a current signal, so it
                    // gets the same two formats as the other voltage and current signals.
                    if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"))
                    {
                        cmbDataType.Items.Add(strbinarydataType);
                        cmbDataType.Items.Add(strOptionalRangedataType);
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[3].Style.BackColor = Color.White;
                        ((DataGridViewComboBoxCell)this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[3]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    }
                    else
                    {
                        // Temperature sensors, indices 4 to 16, also get the two temperature
                        // units, Celsius before Fahrenheit.
                        cmbDataType.Items.Add(strbinarydataType);
                        cmbDataType.Items.Add(strOptionalRangedataType);
                        cmbDataType.Items.Add(strCelsiusdataType);
                        cmbDataType.Items.Add(strFahrenheitdataType);
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[3].Style.BackColor = Color.White;
                        ((DataGridViewComboBoxCell)this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[3]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    }
                }
                else
                {
                    // Index 17 (Unused): the list stays empty and cells 3 to 7 are locked; callers
                    // detect the empty list or the Unused signal and call DisableNextCells.
                    for (int index = 3; index <= 7; index++)
                    {
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowNumber].Cells[index].ReadOnly = true;
                    }
                }
            }
        }
        #endregion Initialisation

        #region Range Value Calculation

        /// <summary>
        /// calculateMinMaxValue
        /// </summary>
        /// <param name="signalType"></param>
        /// <param name="dataType"></param>
        /// <param name="rowIndex"></param>
        private void CalculateMinMaxValueRange(string signalType, string dataType, int rowIndex)
        {
            // Turns the signal text into the 1 to 17 numbering shared with FillDataTypeComboBox
            // and GetCHSettings.
            int signalItemIndex = GetSignalItemIndex(signalType);
            // Format index: Binary data 1, Optional range 2, Celsius 3, and anything else 4, so
            // Fahrenheit, an empty string and unknown text all take the Fahrenheit branch.
            int dataTypeIndex = dataType.Equals(strbinarydataType) ? 1 : dataType.Equals(strOptionalRangedataType) ? 2 : (dataType.Equals(strCelsiusdataType) ? 3 : 4);

            // Temperature bounds are in tenths of a degree; e.g. -200 * 10 = -2000 is displayed as
            // -200.0. Index 0 matches no case, so unrecognised signals leave the cells untouched.
            switch (signalItemIndex)
            {
                // Voltage and current signals have no temperature formats, so format indices 3 and
                // 4 set nothing here.
                case 1:  // 0 to 10 V DC
                case 2: // 0 to 20 mA DC
                case 3: // 4 to 20 mA DC
                    {
                        // Binary data and Optional range bounds are the same for every signal;
                        // only the temperature limits differ per sensor.
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }

                    }
                    break;
                case 4: // Type K
                    {
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }
                        else if (dataTypeIndex == 3)
                        {
                            // Type K in Celsius: -2000 to 13000 tenths, shown as -200.0 to 1300.0.
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -200 * 10, 1300 * 10);
                        }
                        else if (dataTypeIndex == 4)
                        {
                            // The Fahrenheit limits are the Celsius ones converted, e.g. -200 °C
                            // is -328 °F and 1300 °C is 2372 °F, both kept in tenths.
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -328 * 10, 2372 * 10);
                        }

                    }
                    break;
                case 5: // Type J
                    {
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }
                        else if (dataTypeIndex == 3)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -200 * 10, 1000 * 10);
                        }
                        else if (dataTypeIndex == 4)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -328 * 10, 1832 * 10);
                        }

                    }
                    break;
                case 6: // Type R
                case 7: // Type S
                    {
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }
                        else if (dataTypeIndex == 3)
                        {
                            // Types R and S start at 0 °C, which is 32 °F.
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, 0 * 10, 1760 * 10);
                        }
                        else if (dataTypeIndex == 4)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, 32 * 10, 3200 * 10);
                        }

                    }
                    break;
                case 8: // Type B
                    {
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }
                        else if (dataTypeIndex == 3)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, 0 * 10, 1820 * 10);
                        }
                        else if (dataTypeIndex == 4)
                        {
                            // 3308 * 10 = 33080 is above 32767, so this maximum does not fit a
                            // signed 16-bit value; ConvertDataToDialog therefore reads Type B and
                            // Type C Fahrenheit maxima as unsigned.
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, 32 * 10, 3308 * 10);
                        }

                    }
                    break;
                case 9: // Type E
                    {
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }
                        else if (dataTypeIndex == 3)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -200 * 10, 800 * 10);
                        }
                        else if (dataTypeIndex == 4)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -328 * 10, 1472 * 10);
                        }

                    }
                    break;
                case 10: // Type T
                    {
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }
                        else if (dataTypeIndex == 3)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -200 * 10, 400 * 10);
                        }
                        else if (dataTypeIndex == 4)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -328 * 10, 752 * 10);
                        }

                    }
                    break;
                case 11: // Type N
                    {
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }
                        else if (dataTypeIndex == 3)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -200 * 10, 1300 * 10);
                        }
                        else if (dataTypeIndex == 4)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -328 * 10, 2372 * 10);
                        }

                    }
                    break;
                case 12: // Type C
                    {
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }
                        else if (dataTypeIndex == 3)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, 0 * 10, 2315 * 10);
                        }
                        else if (dataTypeIndex == 4)
                        {
                            // 4199 * 10 = 41990 is the other maximum above 32767; it is stored as
                            // the byte pair 0x06, 0xA4.
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, 32 * 10, 4199 * 10);
                        }

                    }
                    break;
                case 13: // Pt 100
                    {
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }
                        else if (dataTypeIndex == 3)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -200 * 10, 850 * 10);
                        }
                        else if (dataTypeIndex == 4)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -328 * 10, 1562 * 10);
                        }

                    }
                    break;
                case 14: // Pt 1000
                    {
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }
                        else if (dataTypeIndex == 3)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -200 * 10, 600 * 10);
                        }
                        else if (dataTypeIndex == 4)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -328 * 10, 1112 * 10);
                        }

                    }
                    break;
                case 15: // Ni 100
                case 16: // Ni 1000
                    {
                        if (dataTypeIndex == 1)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, binDataMinValue, binDataMaxValue);
                        }
                        else if (dataTypeIndex == 2)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, optionalRangeMinValue, optionalRangeMaxValue);
                        }
                        else if (dataTypeIndex == 3)
                        {
                            // Ni 100 and Ni 1000 share one range: -600 to 1800 tenths in Celsius,
                            // -760 to 3560 in Fahrenheit.
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -60 * 10, 180 * 10);
                        }
                        else if (dataTypeIndex == 4)
                        {
                            SetMinMaxDependingOnDataTypes(dataType, rowIndex, -76 * 10, 356 * 10);
                        }

                    }
                    break;
                // Unused clears and locks the rest of the row instead of setting a range.
                case 17:// Unused
                    {
                        DisableNextCells(rowIndex);
                    }
                    break;
            }
        }

        /// <summary>
        /// DisableNextCells
        /// </summary>
        /// <param name="rowIndex"></param>
        private void DisableNextCells(int rowIndex)
        {
            // row which enabled is disabled when next cells or empty
            for (int cellIndex = 3; cellIndex <= 7; cellIndex++)
            {
                // Cells 3 to 7 cover data format, Min, Max, Data and Status, so the register names
                // in cells 6 and 7 are blanked too and must be restored by the signal handlers
                // when the channel is used again.
                dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[cellIndex].Style.BackColor = SystemColors.Control;
                this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[cellIndex].Value = "";
                this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[cellIndex].ReadOnly = true;

                // Column 3 still holds a combo cell, so its drop-down display is hidden to make it
                // look like a plain grey cell.
                if (cellIndex == 3)
                {
                    ((DataGridViewComboBoxCell)this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[cellIndex]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                }

                // added the condition for FC6A-PK2AV and FC6A-PK2AW, to avoid an exception while entering in output mode of the cartridge
                if (cellIndex == 4 || cellIndex == 5)
                {
                    // Min and Max may hold numeric up-down cells from an Optional range setting;
                    // swapping in fresh text cells removes them. This runs for both index 4 and
                    // index 5, so the cells left behind are new and hold no value, which
                    // btnOK_Click leaves as a range of 0 to 0.
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4] = new DataGridViewTextBoxCell();
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5] = new DataGridViewTextBoxCell();
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4].Style.BackColor = SystemColors.Control;
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5].Style.BackColor = SystemColors.Control;
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4].ReadOnly = true;
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// GetSignalItemIndex
        /// </summary>
        /// <param name="signalType"></param>
        /// <returns></returns>
        private int GetSignalItemIndex(string signalType)
        {
            // Compares against the localized item texts, so it matches whatever language
            // AddItemsToSignalTypeComboBox used; the comparison is exact and case-sensitive.
            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC"))
            {
                return 1;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC"))
            {
                return 2;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"))
            {
                return 3;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K"))
            {
                return 4;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J"))
            {
                return 5;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R"))
            {
                return 6;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S"))
            {
                return 7;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B"))
            {
                return 8;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E"))
            {
                return 9;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T"))
            {
                return 10;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N"))
            {
                return 11;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))
            {
                return 12;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100"))
            {
                return 13;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000"))
            {
                return 14;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100"))
            {
                return 15;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000"))
            {
                return 16;
            }

            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
            {
                return 17;
            }

            // 0 means no match; CalculateMinMaxValueRange then does nothing and GetCHSettings sets
            // the unused bit.
            return 0;
        }

        /// <summary>
        /// SetMinMaxDependingOnDataTypes
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="rowIndex"></param>
        /// <param name="minValue"></param>
        /// <param name="maxvalue"></param>
        private void SetMinMaxDependingOnDataTypes(string dataType, int rowIndex, int minValue, int maxvalue)
        {
            // While the row's data format cell is null nothing is changed.
            if (this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[3].Value != null)
            {
                // Only Optional range gets editable numeric cells; every other format gets fixed,
                // read-only text.
                if (dataType == strOptionalRangedataType)
                {
                    // The new cells replace whatever cell types were there before, discarding
                    // their values.
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4] = new DataGridViewNumericUpDownCell();
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5] = new DataGridViewNumericUpDownCell();
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4].ReadOnly = false;
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5].ReadOnly = false;
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4].Style.BackColor = Color.White;
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5].Style.BackColor = Color.White;

                    // Row 0's cells are kept in the row 1 fields, any other row's in the row 2
                    // fields.
                    if (rowIndex == 0)
                    {
                        intInputControlMinRow1 = (DataGridViewNumericUpDownCell)this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4];

                        intInputControlMinRow1.Minimum = minValue;
                        intInputControlMinRow1.Maximum = maxvalue;
                        // Min starts at the lower bound and Max at the upper one, e.g. -32768 and
                        // 32767 for Optional range, with a step of 1.
                        intInputControlMinRow1.Value = minValue;
                        intInputControlMinRow1.Increment = 1;

                        intInputControlMaxRow1 = (DataGridViewNumericUpDownCell)this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5];

                        intInputControlMaxRow1.Minimum = minValue;
                        intInputControlMaxRow1.Maximum = maxvalue;
                        intInputControlMaxRow1.Value = maxvalue;
                        intInputControlMaxRow1.Increment = 1;
                    }
                    else
                    {
                        intInputControlMinRow2 = (DataGridViewNumericUpDownCell)this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4];

                        intInputControlMinRow2.Minimum = minValue;
                        intInputControlMinRow2.Maximum = maxvalue;
                        intInputControlMinRow2.Value = minValue;
                        intInputControlMinRow2.Increment = 1;

                        intInputControlMaxRow2 = (DataGridViewNumericUpDownCell)this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5];

                        intInputControlMaxRow2.Minimum = minValue;
                        intInputControlMaxRow2.Maximum = maxvalue;
                        intInputControlMaxRow2.Value = maxvalue;
                        intInputControlMaxRow2.Increment = 1;
                    }
                }
                else
                {
                    // Fresh text cells replace any numeric up-down cells left from Optional range.
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4] = new DataGridViewTextBoxCell();
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5] = new DataGridViewTextBoxCell();

                    // Temperature bounds are held in tenths, so they are divided by ten and shown
                    // with one decimal place.
                    if (dataType == strCelsiusdataType || dataType == strFahrenheitdataType)
                    {
                        // {0} formats the divided value and the current culture's decimal
                        // separator plus "0" is appended; e.g. -2000 gives -200, shown as "-200.0"
                        // with a full stop separator. btnOK_Click parses this text back and
                        // multiplies by 10.
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4].Value = string.Format("{0}" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(minValue) * 0.1);
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5].Value = string.Format("{0}" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(maxvalue) * 0.1);
                    }
                    else
                    {
                        // Binary data shows the raw integers, e.g. 0 and 4095.
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4].Value = minValue;
                        this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5].Value = maxvalue;
                    }

                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4].Style.BackColor = SystemColors.Control;
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5].Style.BackColor = SystemColors.Control;
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[4].ReadOnly = true;
                    this.dgvConfigureParameterAnalogCartridges.Rows[rowIndex].Cells[5].ReadOnly = true;
                }
            }
        }
        #endregion Range Value Calculation

        /// <summary>
        /// Appends the signal choices for a cartridge type without clearing the list; setup calls
        /// it once per row. Item order matters: output cartridges put Unused at index 1, which
        /// setup selects by default.
        /// </summary>
        private void AddItemsToSignalTypeComboBox(string type, DataGridViewComboBoxCell cmbSignalType)
        {
            switch (type)
            {
                // Voltage and current input cartridge.
                case "FC6A-PJ2A":
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"));
                    break;

                // Temperature input cartridge: thermocouples and resistance sensors in the order
                // GetSignalItemIndex numbers them, 4 to 16.
                case "FC6A-PJ2CP":
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000"));
                    break;

                // Output cartridges: one signal each, plus Unused.
                case "FC6A-PK2AV":
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));
                    break;

                case "FC6A-PK2AW":
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"));
                    cmbSignalType.Items.Add(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));
                    break;
            }
        }

        /// <summary>
        /// btnCancel_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult Cancel and makes it the form's
            // CancelButton, so Esc ends the dialog the same way.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// btnOK_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A row whose Min cell is empty or null, such as a row disabled as Unused, keeps 0 and
            // 0 and is encoded that way.
            minValue1 = 0;
            maxValue1 = 0;
            minValue2 = 0;
            maxValue2 = 0;

            // Only the Min cell is tested; Max is read whenever Min is present, since the code
            // that fills these cells sets or clears both together.
            if ((dgvConfigureParameterAnalogCartridges.Rows[0].Cells[4].Value != null) && !String.IsNullOrEmpty(this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[4].Value.ToString()))
            {
                // The committed text of the data format cell decides whether the cells are in
                // degrees.
                if (cmbDataTypeForRow1.FormattedValue.ToString() == strCelsiusdataType || cmbDataTypeForRow1.FormattedValue.ToString() == strFahrenheitdataType)
                {
                    // Temperature cells hold text in degrees with one decimal; it is parsed in the
                    // current culture and scaled back to tenths, e.g. "-200.0" gives -2000.
                    // Convert.ToInt32 rounds to the nearest integer.
                    minValue1 = Convert.ToInt32(Convert.ToDouble(this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[4].Value) * 10);
                    maxValue1 = Convert.ToInt32(Convert.ToDouble(this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[5].Value) * 10);
                }
                else
                {
                    // Binary data and Optional range cells hold whole numbers and are converted
                    // directly.
                    minValue1 = Convert.ToInt32(this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[4].Value);
                    maxValue1 = Convert.ToInt32(this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[5].Value);
                }
            }

            if ((dgvConfigureParameterAnalogCartridges.Rows[1].Cells[4].Value != null) && !String.IsNullOrEmpty(dgvConfigureParameterAnalogCartridges.Rows[1].Cells[4].Value.ToString()))
            {
                if (cmbDataTypeForRow2.FormattedValue.ToString() == strCelsiusdataType || cmbDataTypeForRow2.FormattedValue.ToString() == strFahrenheitdataType)
                {
                    minValue2 = Convert.ToInt32(Convert.ToDouble(dgvConfigureParameterAnalogCartridges.Rows[1].Cells[4].Value) * 10);
                    maxValue2 = Convert.ToInt32(Convert.ToDouble(dgvConfigureParameterAnalogCartridges.Rows[1].Cells[5].Value) * 10);
                }
                else
                {
                    minValue2 = Convert.ToInt32(dgvConfigureParameterAnalogCartridges.Rows[1].Cells[4].Value);
                    maxValue2 = Convert.ToInt32(dgvConfigureParameterAnalogCartridges.Rows[1].Cells[5].Value);
                }
            }

            // Equal bounds pass; only a Max below its Min is rejected, e.g. Min 100 with Max 50.
            if (maxValue1 >= minValue1 && maxValue2 >= minValue2)
            {
                // Encoding happens before closing, so the caller's array is already updated when
                // the dialog returns OK.
                ConvertDialogToData();
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                string caption = xmlResourceManager.GetMLString("WINDLDR_0");
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_CONSTANT_MINMAX_INVALID"), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // None keeps the form open so the user can correct the range.
                this.DialogResult = DialogResult.None;

                // CurrentCell = rowIndex 0 and columnIndex 5 with maxvalue as invalid
                // CurrentCell = rowIndex 1 and ColumnIndex 5 with maxvalue as invalid
                if (maxValue1 <= minValue1)
                {
                    // These tests use <=, so a row with equal bounds also matches; when both rows
                    // match, the row 2 Max cell, set last, becomes current.
                    dgvConfigureParameterAnalogCartridges.CurrentCell = dgvConfigureParameterAnalogCartridges.Rows[0].Cells[5];
                }
                if (maxValue2 <= minValue2)
                {
                    dgvConfigureParameterAnalogCartridges.CurrentCell = dgvConfigureParameterAnalogCartridges.Rows[1].Cells[5];
                }
            }
        }

        /// <summary>
        /// ConvertDialogToData
        /// </summary>
        private void ConvertDialogToData()
        {
            // Byte 0 is the cartridge type code; any other type writes 0xFF.
            switch (selectedCartridgeType)
            {
                case "FC6A-PJ2A":
                    arrAnalogCartridgeSettings[0] = 0x00;
                    break;

                case "FC6A-PJ2CP":
                    arrAnalogCartridgeSettings[0] = 0x03;
                    break;

                case "FC6A-PK2AV":
                    arrAnalogCartridgeSettings[0] = 0x01;
                    break;

                case "FC6A-PK2AW":
                    arrAnalogCartridgeSettings[0] = 0x02;
                    break;

                default:
                    arrAnalogCartridgeSettings[0] = 0xFF;
                    break;
            }
            // Byte 1 is cleared on every save.
            arrAnalogCartridgeSettings[1] = 0x00;
            // Bytes 2 and 3 hold the packed channel settings from GetCHSettings; both rows' signal
            // and data format cells must hold values here.
            arrAnalogCartridgeSettings[2] = GetCHSettings(0);
            arrAnalogCartridgeSettings[3] = GetCHSettings(1);

            // Each 16-bit field takes the first two bytes of the int's BitConverter form, which on
            // a little-endian machine are the low-order bytes, low first; e.g. -2000 is
            // 0xFFFFF830, so bytes 4 and 5 become 0x30 and 0xF8.
            var bytes = BitConverter.GetBytes(minValue1);

            arrAnalogCartridgeSettings[4] = bytes[0];
            arrAnalogCartridgeSettings[5] = bytes[1];

            bytes = BitConverter.GetBytes(maxValue1);

            arrAnalogCartridgeSettings[6] = bytes[0];
            arrAnalogCartridgeSettings[7] = bytes[1];

            // An empty Filter cell, as on output cartridges, keeps filterValue1 from
            // ConvertDataToDialog, so the filter already in the array is written back unchanged.
            if (!string.IsNullOrEmpty(this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[1].Value.ToString()))
            {
                filterValue1 = Convert.ToInt32(this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[1].Value);
            }
            // Bytes 8 and 9 hold row 1's filter; e.g. 150 becomes 0x96 and 0x00.
            bytes = BitConverter.GetBytes(filterValue1);

            arrAnalogCartridgeSettings[8] = bytes[0];
            arrAnalogCartridgeSettings[9] = bytes[1];

            // Row 2 uses the same layout from byte 10: Min at 10 and 11, Max at 12 and 13, filter
            // at 14 and 15.
            var bytes1 = BitConverter.GetBytes(minValue2);

            arrAnalogCartridgeSettings[10] = bytes1[0];
            arrAnalogCartridgeSettings[11] = bytes1[1];

            bytes1 = BitConverter.GetBytes(maxValue2);

            arrAnalogCartridgeSettings[12] = bytes1[0];
            arrAnalogCartridgeSettings[13] = bytes1[1];

            if (!string.IsNullOrEmpty(this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[1].Value.ToString()))
            {
                filterValue2 = Convert.ToInt32(this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[1].Value);
            }
            bytes1 = BitConverter.GetBytes(filterValue2);

            arrAnalogCartridgeSettings[14] = bytes1[0];
            arrAnalogCartridgeSettings[15] = bytes1[1];
        }

        /// <summary>
        /// GetCHSettings
        /// </summary>
        /// <param name="rowindex"></param>
        /// <returns></returns>
        private byte GetCHSettings(int rowindex)
        {
            // Packs one row into a byte: bit 7 marks Unused, bit 6 is set for Type B and Type C,
            // bits 4 and 5 hold the data format, bits 0 to 3 the signal code. E.g. Type K in
            // Celsius gives 0x20 | 0x03 = 0x23; Type B in Fahrenheit gives 0x40 | 0x30 | 0x07 =
            // 0x77.
            byte chSettings = 0;

            // signalType
            string signalType = this.dgvConfigureParameterAnalogCartridges.Rows[rowindex].Cells[2].Value.ToString();
            int signalItemIndex = GetSignalItemIndex(signalType);
            // The signal cell must not be null here; setup and decoding give both rows a value.
            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
            {
                chSettings |= 1 << 7;
            }
            else
            {
                // ORing zero changes nothing; these else branches only spell out the cleared bit.
                chSettings |= 0 << 7;
            }

            // cjc
            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))
            {
                // Bit 6 is set only for these two sensor types.
                chSettings |= 1 << 6;
            }
            else
            {
                chSettings |= 0 << 6;
            }

            // An Unused row holds an empty string here after DisableNextCells, which falls to the
            // final else and encodes as Binary data (0).
            string dataType = this.dgvConfigureParameterAnalogCartridges.Rows[rowindex].Cells[3].Value.ToString();

            if (dataType == strbinarydataType)
            {
                chSettings |= 0 << 4;
            }
            else if (dataType == strOptionalRangedataType)
            {
                chSettings |= 1 << 4;
            }
            else if (dataType == strCelsiusdataType)
            {
                chSettings |= 2 << 4;
            }
            else if (dataType == strFahrenheitdataType)
            {
                chSettings |= 3 << 4;
            }
            else
            {
                chSettings |= 0 << 4;
            }

            // The signal code is the GetSignalItemIndex number minus one, e.g. Type J (5) gives 4.
            switch (signalItemIndex)
            {
                case 1: // 0 to 10V DC
                    chSettings |= 0 << 0;
                    break;

                case 2: // 0 to 20mA DC
                    chSettings |= 1 << 0;
                    break;
                case 3: // 4 to 20mA DC
                    chSettings |= 2 << 0;
                    break;
                case 4: // Type K
                    chSettings |= 3 << 0;
                    break;
                case 5: // Type J
                    chSettings |= 4 << 0;
                    break;
                case 6: // Type R
                    chSettings |= 5 << 0;
                    break;
                case 7: // Type S
                    chSettings |= 6 << 0;
                    break;
                case 8: // Type B
                    chSettings |= 7 << 0;
                    break;
                case 9: // Type E
                    chSettings |= 8 << 0;
                    break;
                case 10: // Type T
                    chSettings |= 9 << 0;
                    break;
                case 11: // Type N
                    chSettings |= 10 << 0;
                    break;
                case 12: // Type C
                    chSettings |= 11 << 0;
                    break;
                case 13: // Pt 100
                    chSettings |= 12 << 0;
                    break;
                case 14: // Pt 1000
                    chSettings |= 13 << 0;
                    break;
                case 15: // Ni 100
                    chSettings |= 14 << 0;
                    break;
                case 16: // Ni 1000
                    chSettings |= 15 << 0;
                    break;

                // Unused (17) and unrecognised text (0) set bit 7 and leave the low nibble 0; e.g.
                // Unused with an empty format yields 0x80.
                default:
                    chSettings |= 1 << 7;
                    break;
            }
            // SetCHSettings performs the reverse mapping when the dialog opens.
            return chSettings;
        }

        /// <summary>
        /// ConvertDataToDialog
        /// </summary>
        private void ConvertDataToDialog()
        {
            // SetCHSettings receives these fields by value, so its results come back through the
            // fields it assigns at its end, not through these arguments.
            SetCHSettings(2, dataType1, signalType1);
            SetCHSettings(3, dataType2, signalType2);

            // read the byte array and set the value
            byte[] bytes = new byte[2];
            // Min values are read as signed 16-bit numbers, e.g. 0x30, 0xF8 gives -2000.
            bytes[0] = arrAnalogCartridgeSettings[4];
            bytes[1] = arrAnalogCartridgeSettings[5];

            minValue1 = BitConverter.ToInt16(bytes, 0);

            // These two sensor types have Fahrenheit maxima above 32767 (33080 and 41990), which a
            // signed 16-bit read would turn negative.
            string tbphtype = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
            string tcphtype = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");

            // For every other combination Max is signed 16-bit like Min.
            if (!(dataType1 == strFahrenheitdataType && (signalType1 == tbphtype || signalType1 == tcphtype)))
            {
                bytes = new byte[2];
                bytes[0] = arrAnalogCartridgeSettings[6];
                bytes[1] = arrAnalogCartridgeSettings[7];

                maxValue1 = BitConverter.ToInt16(bytes, 0);
            }
            else
            {
                // Padding with two zero bytes reads the pair as unsigned; e.g. 0x06, 0xA4 gives
                // 41990 here but -23546 as Int16.
                bytes = new byte[4];
                bytes[0] = arrAnalogCartridgeSettings[6];
                bytes[1] = arrAnalogCartridgeSettings[7];
                bytes[2] = 0;
                bytes[3] = 0;

                maxValue1 = BitConverter.ToInt32(bytes, 0);
            }

            // The filter is read in the same zero-padded way, so its range is 0 to 65535.
            bytes = new byte[4];
            bytes[2] = 0;
            bytes[3] = 0;

            bytes[0] = arrAnalogCartridgeSettings[8];
            bytes[1] = arrAnalogCartridgeSettings[9];

            filterValue1 = BitConverter.ToInt32(bytes, 0);

            var bytes2 = new byte[2];
            bytes2[0] = arrAnalogCartridgeSettings[10];
            bytes2[1] = arrAnalogCartridgeSettings[11];
            // Row 2 is decoded the same way from bytes 10 to 15.
            minValue2 = BitConverter.ToInt16(bytes2, 0);

            if (!(dataType2 == strFahrenheitdataType && (signalType2 == tbphtype || signalType2 == tcphtype)))
            {
                bytes2 = new byte[2];
                bytes2[0] = arrAnalogCartridgeSettings[12];
                bytes2[1] = arrAnalogCartridgeSettings[13];

                maxValue2 = BitConverter.ToInt16(bytes2, 0);
            }
            else
            {
                bytes = new byte[4];
                bytes[0] = arrAnalogCartridgeSettings[12];
                bytes[1] = arrAnalogCartridgeSettings[13];
                bytes[3] = 0;
                bytes[2] = 0;

                maxValue2 = BitConverter.ToInt32(bytes, 0);
            }

            bytes = new byte[4];
            bytes[2] = 0;
            bytes[3] = 0;

            bytes[0] = arrAnalogCartridgeSettings[14];
            bytes[1] = arrAnalogCartridgeSettings[15];
            filterValue2 = BitConverter.ToInt32(bytes, 0);

            //set the signal types and data types
            dgvConfigureParameterAnalogCartridges.Rows[0].Cells[2].Value = signalType1;
            // The decoded signal is set directly on the combo cell; a value missing from that
            // row's item list is reported through DataError, which this form suppresses.
            dgvConfigureParameterAnalogCartridges.Rows[1].Cells[2].Value = signalType2;

            // Unused rows keep an empty data format list; other rows rebuild the list for the
            // decoded signal and select the decoded format.
            if (signalType1 != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
            {
                FillDataTypeComboBox(signalType1, cmbDataTypeForRow1, 0);
                dgvConfigureParameterAnalogCartridges.Rows[0].Cells[3].Value = dataType1;
            }

            if (signalType2 != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
            {
                FillDataTypeComboBox(signalType2, cmbDataTypeForRow2, 1);
                dgvConfigureParameterAnalogCartridges.Rows[1].Cells[3].Value = dataType2;
            }

            // set the range
            if (dataType1 != strOptionalRangedataType)
            {
                // Non-Optional formats are given the stored bounds so they show as saved, e.g.
                // Celsius -2000 and 13000.
                SetMinMaxDependingOnDataTypes(dataType1, 0, minValue1, maxValue1);
            }
            else
            {
                // Optional range cells get the full 16-bit limits so any stored value fits; the
                // stored Min and Max are put into these cells just below.
                SetMinMaxDependingOnDataTypes(dataType1, 0, optionalRangeMinValue, optionalRangeMaxValue);
            }

            if (dataType2 != strOptionalRangedataType)
            {
                SetMinMaxDependingOnDataTypes(dataType2, 1, minValue2, maxValue2);
            }
            else
            {
                SetMinMaxDependingOnDataTypes(dataType2, 1, optionalRangeMinValue, optionalRangeMaxValue);
            }

            // added the condition for Fahrenheit
            if (dataType1 == strCelsiusdataType || dataType1 == strFahrenheitdataType)
            {
                // Overwrites the cells created above with the decoded values; temperatures use the
                // same tenths-to-degrees text as SetMinMaxDependingOnDataTypes, other formats the
                // raw integers.
                this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[4].Value = string.Format("{0}" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(minValue1) * 0.1);
                this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[5].Value = string.Format("{0}" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(maxValue1) * 0.1);
            }
            else
            {
                this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[4].Value = minValue1;
                this.dgvConfigureParameterAnalogCartridges.Rows[0].Cells[5].Value = maxValue1;
            }

            if (dataType2 == strCelsiusdataType || dataType2 == strFahrenheitdataType)
            {
                this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[4].Value = string.Format("{0}" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(minValue2) * 0.1);
                this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[5].Value = string.Format("{0}" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0", Convert.ToDouble(maxValue2) * 0.1);
            }
            else
            {
                this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[4].Value = minValue2;
                this.dgvConfigureParameterAnalogCartridges.Rows[1].Cells[5].Value = maxValue2;
            }

            // Disable Filter textbox based on signal type selection
            if (signalType1 == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
            {
                // Clears and locks an Unused row, which also blanks its Data and Status register
                // names and drops the range just written.
                DisableNextCells(0);
            }
            else
            {
                // The decoded filter is shown only for rows in use.
                dgvConfigureParameterAnalogCartridges.Rows[0].Cells[1].Value = filterValue1;
            }

            if (signalType2 == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
            {
                DisableNextCells(1);
            }
            else
            {
                dgvConfigureParameterAnalogCartridges.Rows[1].Cells[1].Value = filterValue2;
            }

            // Filter for FC6A-PK2AV, FC6A-PK2AW Channel
            if (selectedCartridgeType == "FC6A-PK2AV" || selectedCartridgeType == "FC6A-PK2AW")
            {
                // Output cartridges take no filter, so both Filter cells are blanked and locked;
                // ConvertDialogToData then keeps the decoded filter values.
                for (int index = 0; index < 2; index++)
                {
                    this.dgvConfigureParameterAnalogCartridges.Rows[index].Cells[1].Style.BackColor = SystemColors.Control;
                    this.dgvConfigureParameterAnalogCartridges.Rows[index].Cells[1].Value = "";
                    this.dgvConfigureParameterAnalogCartridges.Rows[index].Cells[1].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// SetCHSettings
        /// </summary>
        /// <param name="index"></param>
        /// <param name="dataType"></param>
        /// <param name="signalType"></param>
        private void SetCHSettings(int index, string dataType, string signalType)
        {
            // Bits 4 and 5 give the data format: 0x10 Optional range, 0x20 Celsius, 0x30
            // Fahrenheit, and 0x00 Binary data; e.g. 0x23 decodes as Celsius.
            if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x10)
            {
                dataType = strOptionalRangedataType;
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x20)
            {
                dataType = strCelsiusdataType;
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x30)
            {
                dataType = strFahrenheitdataType;
            }
            else
            {
                dataType = strbinarydataType;
            }

            // Bits 0 to 3 give signal codes 1 to 15, the reverse of GetCHSettings; e.g. 0x23 gives
            // Type K.
            if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x01)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x02)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x03)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x04)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x05)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x06)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x07)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x08)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x09)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x0A)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x0B)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x0C)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x0D)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x0E)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 0x0F)
            {
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x80) == 0x80)
            {
                // Bit 7 is consulted only when the low nibble is 0, so 0x80 decodes as Unused
                // while 0x83 still decodes as Type K.
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            }
            else
            {
                // Code 0 without bit 7 is 0 to 10V DC, e.g. 0x00.
                signalType = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
            }
            // Index 2 is row 1's settings byte; any other index is treated as row 2.
            if (index == 2)
            {
                dataType1 = dataType;
                signalType1 = signalType;
            }
            else
            {
                dataType2 = dataType;
                signalType2 = signalType;
            }
        }

        public string AnalogCartridgeDataType
        {
            get { return analogCartridgeDataType; }
            set { analogCartridgeDataType = value; }
        }

        public string AnalogCartridgeSignalType
        {
            get { return analogCartridgeSignalType; }
            set { analogCartridgeSignalType = value; }
        }

        public int AnalogCartridgeFilterValue
        {
            get { return analogCartridgeFilterValue; }
            set { analogCartridgeFilterValue = value; }
        }

        public int AnalogCartridgeMinValue1
        {
            get { return analogCartridgeMinValue1; }
            set { analogCartridgeMinValue1 = value; }
        }

        public int AnalogCartridgeMaxValue1
        {
            get { return analogCartridgeMaxValue1; }
            set { analogCartridgeMaxValue1 = value; }
        }

        public int AnalogCartridgeMinValue2
        {
            get { return analogCartridgeMinValue2; }
            set { analogCartridgeMinValue2 = value; }
        }

        public int AnalogCartridgeMaxValue2
        {
            get { return analogCartridgeMaxValue2; }
            set { analogCartridgeMaxValue2 = value; }
        }

        private string analogCartridgeDataType = string.Empty;
        private string analogCartridgeSignalType = string.Empty;
        private int analogCartridgeFilterValue = 0;
        private int analogCartridgeMinValue1 = 0;
        private int analogCartridgeMaxValue1 = 0;
        private int analogCartridgeMinValue2 = 0;
        private int analogCartridgeMaxValue2 = 0;

        /// <summary>
        /// Public buffer of the encoded settings; after construction it is the caller's array, read
        /// by ConvertDataToDialog and overwritten by ConvertDialogToData on OK.
        /// </summary>
        public byte[] arrAnalogCartridgeSettings = new byte[16];
        /// <summary>
        /// The data format combo cells of rows 0 and 1; btnOK_Click reads their formatted text to
        /// decide whether Min and Max are in tenths of a degree.
        /// </summary>
        DataGridViewComboBoxCell cmbDataTypeForRow1 = null;
        DataGridViewComboBoxCell cmbDataTypeForRow2 = null;
        /// <summary>
        /// Ranges in stored units, raw values or tenths of a degree, shared by ConvertDataToDialog,
        /// btnOK_Click and ConvertDialogToData.
        /// </summary>
        int minValue1;
        int maxValue1;
        int minValue2;
        int maxValue2;
        /// <summary>
        /// Filter values decoded from the array; kept when a Filter cell is empty so the encoded
        /// filter is unchanged.
        /// </summary>
        int filterValue1;
        int filterValue2;
        DataGridViewComboBoxCell cmbSignalTypeForRow1 = null;
        DataGridViewComboBoxCell cmbSignalTypeForRow2 = null;
        /// <summary>
        /// Port number; only ports 1 and 2 have register names mapped in the grid.
        /// </summary>
        int selectedPortNo;
        /// <summary>
        /// The Min and Max numeric cells created for Optional range by
        /// SetMinMaxDependingOnDataTypes.
        /// </summary>
        DataGridViewNumericUpDownCell intInputControlMinRow1 = null;
        DataGridViewNumericUpDownCell intInputControlMaxRow1 = null;
        DataGridViewNumericUpDownCell intInputControlMinRow2 = null;
        DataGridViewNumericUpDownCell intInputControlMaxRow2 = null;
        /// <summary>
        /// The grid reuses one combo editing control for its combo cells, so each time editing
        /// starts all four handlers are detached and exactly one, matching the row and column, is
        /// attached. Detaching a handler that is not attached does nothing. Only columns 2 and 3 of
        /// rows 0 and 1 get a handler, and e.Control is cast to ComboBox only for those columns.
        /// </summary>
        private void dgvConfigureParameterAnalogCartridges_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // CurrentCell is the cell about to be edited.
            string selectedColumnName = this.dgvConfigureParameterAnalogCartridges.Columns[this.dgvConfigureParameterAnalogCartridges.CurrentCell.ColumnIndex].Name;
            int selectedRowNumber = this.dgvConfigureParameterAnalogCartridges.CurrentCell.RowIndex;

            // Column 3 is the data format column, column 2 the signal type column.
            if (this.dgvConfigureParameterAnalogCartridges.Columns[3].Name == selectedColumnName)
            {
                if (selectedRowNumber == 0)
                {
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbSignalTypeForRow2_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbSignalTypeForRow1_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbDataTypeForRow2_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbDataTypeForRow1_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged += new EventHandler(this.cmbDataTypeForRow1_SelectedIndexChanged);
                }
                else if (selectedRowNumber == 1)
                {
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbSignalTypeForRow2_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbSignalTypeForRow1_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbDataTypeForRow2_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbDataTypeForRow1_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged += new EventHandler(this.cmbDataTypeForRow2_SelectedIndexChanged);
                }
            }
            else if (this.dgvConfigureParameterAnalogCartridges.Columns[2].Name == selectedColumnName)
            {
                // Signal type edits in rows 0 and 1 are routed to the matching row handler in the
                // same way.
                if (selectedRowNumber == 0)
                {
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbSignalTypeForRow2_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbSignalTypeForRow1_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbDataTypeForRow2_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbDataTypeForRow1_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged += new EventHandler(this.cmbSignalTypeForRow1_SelectedIndexChanged);
                }
                else if (selectedRowNumber == 1)
                {
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbSignalTypeForRow2_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbSignalTypeForRow1_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbDataTypeForRow2_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(this.cmbDataTypeForRow1_SelectedIndexChanged);
                    ((ComboBox)e.Control).SelectedValueChanged += new EventHandler(this.cmbSignalTypeForRow2_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// Runs after any cell edit; only the Filter column (1) is adjusted.
        /// </summary>
        private void dgvConfigureParameterAnalogCartridges_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Client requested to fit Filter input value  to multiple of 50 ms
            if(e.ColumnIndex == 1)
            {
                string filterValue = dgvConfigureParameterAnalogCartridges[e.ColumnIndex, e.RowIndex].Value.ToString();

                int filterNumber;

                // Empty or non-numeric text is left as it is.
                if (!string.IsNullOrEmpty(filterValue) && int.TryParse(filterValue, out filterNumber))
                {
                    if (filterNumber % 50 != 0)
                    {
                        // Integer division truncates, so values round down to a multiple of 50;
                        // e.g. 173 becomes 150 and 49 becomes 0.
                        filterNumber = (filterNumber / 50) * 50;

                        // Stored as text; ConvertDialogToData converts it back with
                        // Convert.ToInt32.
                        dgvConfigureParameterAnalogCartridges[e.ColumnIndex, e.RowIndex].Value = filterNumber.ToString();
                    }
                }
            }
        }

        private void dgvConfigureParameterAnalogCartridges_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Stops the grid from raising its exception for data errors, such as a combo cell
            // value missing from its item list.
            e.ThrowException = false;
        }

        /// <summary>
        /// Opens the same help topic as the F1 key below.
        /// </summary>
        private void AnalogParametersConfigurationDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.MicroDelta_Help, 895);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 is caught as a command key; returning true marks it as handled.
            if (keyData == Keys.F1)
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.MicroDelta_Help, 895);
                return true;
            }
            // Every other key goes through the normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
