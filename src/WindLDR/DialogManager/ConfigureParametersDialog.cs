/*
 * Builds a modal dialog that edits the settings of one analog module, the entry at index moduleID
 * in anstModules. The constructor picks a grid layout from the module type, and only for
 * FC4A_J8AT1 does it also show a thermistor grid. Clicks and keyboard entry on a cell go, again by
 * module type, to handlers that fill the single drop-down cmbSettings with that cell's choices and
 * record the target cell in rowNumber and columnNumber. The choices must be loaded before the
 * drop-down is shown, because showing it selects the cell's current text among them. A committed
 * choice is written to anstModules and to the cell, typed numbers are stored by the CellEndEdit
 * handlers, and OK stores the analog input error settings when their check box is visible.
 */
#region Namespace Declaration
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
#endregion

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Represents dialog box for configuring parameters.
    /// </summary>
    public partial class ConfigureParametersDialog : Form
    {
        #region Method to set configuration parameters grid for L03AP1 in DR Allocation Grid
        /// <summary>
        /// Method to set the rows in the grid according to L03AP1
        /// </summary>
        private void SetGridForL03AP1()
        {
            // Any existing rows are dropped before the eight blank rows are added, so the layout
            // always starts from an empty grid.
            grdViewDRAllocation.Rows.Clear();
            // Eight rows are always added, matching the eight-row height the grid is given,
            // although this layout fills only rows 0 to 2; rows 3 to 7 stay blank.
            for (int i = 0; i < 8; i++)
            {
                // Each row comes from GetGridRow at height 21; SetRowValues writes cells by index,
                // so the rows must exist before it runs.
                grdViewDRAllocation.Rows.Add(GetGridRow());
            }

            // Setting the visibility of the columns
            grdViewDRAllocation.Columns["colFilter"].Visible = false;
            // Filter and scale are hidden for this layout, but the eleven-argument SetRowValues
            // still writes them as empty cells.
            grdViewDRAllocation.Columns["colScale"].Visible = false;
            // Signal type is shown because each of rows 0 to 2 carries one that can be chosen.
            grdViewDRAllocation.Columns["colSignalType"].Visible = true;

            // The eleven arguments select the overload without filter and scale. Each row shows
            // the module's current signal type, data type and range for its channel. Both
            // read-only flags are false, so the drop-down may open and Min and Max stay typeable.
            // The last two strings are the operands shown in Data and Status.
            SetRowValues(ref grdViewDRAllocation, 0, "IN (CH0)", GetSignalTypeString(0), false, GetDataTypeString(0), false, GetMinimumValue(0), GetMaximumValue(0), "D0760", "D0761");
            SetRowValues(ref grdViewDRAllocation, 1, "IN (CH1)", GetSignalTypeString(1), false, GetDataTypeString(1), false, GetMinimumValue(1), GetMaximumValue(1), "D0766", "D0767");
            // Row 2 is the output channel but reads module index 2 just like the inputs, so the
            // row number is used directly as the module channel index.
            SetRowValues(ref grdViewDRAllocation, 2, "OUT (CH0)", GetSignalTypeString(2), false, GetDataTypeString(2), false, GetMinimumValue(2), GetMaximumValue(2), "D0772", "D0773");

            // Setting the visibility of the slave grid to false
            grdSlave.Visible = false;

            // The error check box and its group are hidden; btnOK_Click writes those settings only
            // while the box is visible, so OK leaves them untouched for this layout.
            chkAnalogInputError.Visible = false;
            grpAnalogInputError.Visible = false;
        }
        #endregion

        #region Method to set configuration parameters grid for J2A1 in DR Allocation Grid

        /// <summary>
        /// Method to set the rows in the grid according to J2A1
        /// </summary>
        private void SetGridForJ2A1()
        {
            grdViewDRAllocation.Rows.Clear();
            for (int i = 0; i < 8; i++)
            {
                grdViewDRAllocation.Rows.Add(GetGridRow());
            }

            // Setting the visibility of the columns
            grdViewDRAllocation.Columns["colFilter"].Visible = false;
            grdViewDRAllocation.Columns["colScale"].Visible = false;
            grdViewDRAllocation.Columns["colSignalType"].Visible = true;

            // The two inputs read module channels 0 and 1, which match their row numbers.
            SetRowValues(ref grdViewDRAllocation, 0, "IN (CH0)", GetSignalTypeString(0), false, GetDataTypeString(0), false, GetMinimumValue(0), GetMaximumValue(0), "D0760", "D0761");
            SetRowValues(ref grdViewDRAllocation, 1, "IN (CH1)", GetSignalTypeString(1), false, GetDataTypeString(1), false, GetMinimumValue(1), GetMaximumValue(1), "D0766", "D0767");
            // Row 2 gets empty values with both read-only flags set, so SetRowValues treats the
            // channel as unused: it greys signal type, data type, Min and Max and locks Min and
            // Max against typing.
            SetRowValues(ref grdViewDRAllocation, 2, "OUT (CH0)", string.Empty, true, string.Empty, true, string.Empty, string.Empty, string.Empty, string.Empty);

            // Setting the visibility of the slave grid to false
            grdSlave.Visible = false;

            // Hidden, so OK does not write error settings for this module type.
            chkAnalogInputError.Visible = false;
            grpAnalogInputError.Visible = false;
        }
        #endregion

        #region Method to set configuration parameters grid for J4CN1 in DR Allocation Grid

        /// <summary>
        /// Method to set the DR allocation grid for J4CN1
        /// </summary>
        private void SetGridForJ4CN1()
        {
            grdViewDRAllocation.Rows.Clear();
            for (int i = 0; i < 8; i++)
            {
                grdViewDRAllocation.Rows.Add(GetGridRow());
            }

            // Setting the visibility of the columns
            grdViewDRAllocation.Columns["colFilter"].Visible = true;
            // All three optional columns are shown, because this layout has a filter, a signal
            // type, a data type and a scale for every input.
            grdViewDRAllocation.Columns["colScale"].Visible = true;
            grdViewDRAllocation.Columns["colSignalType"].Visible = true;

            // The fourteen arguments select the full overload, with filter text "0" editable and
            // scale empty. The filter cell shows "0" rather than the module's filter value until
            // an edit is committed; CellEndEdit then replaces it with module.GetFilterValue.
            SetRowValues(ref grdViewDRAllocation, 0, "IN (CH0)", "0", false, GetSignalTypeString(0), false, GetDataTypeString(0), false, string.Empty, GetMinimumValue(0), GetMaximumValue(0), "D0806", "D0814");
            SetRowValues(ref grdViewDRAllocation, 1, "IN (CH1)", "0", false, GetSignalTypeString(1), false, GetDataTypeString(1), false, string.Empty, GetMinimumValue(1), GetMaximumValue(1), "D0807", "D0815");
            SetRowValues(ref grdViewDRAllocation, 2, "IN (CH2)", "0", false, GetSignalTypeString(2), false, GetDataTypeString(2), false, string.Empty, GetMinimumValue(2), GetMaximumValue(2), "D0808", "D0816");
            SetRowValues(ref grdViewDRAllocation, 3, "IN (CH3)", "0", false, GetSignalTypeString(3), false, GetDataTypeString(3), false, string.Empty, GetMinimumValue(3), GetMaximumValue(3), "D0809", "D0817");

            // Setting the visibility of the slave grid to false
            grdSlave.Visible = false;
            // Shown for this layout, so btnOK_Click writes the check and both tolerances into the
            // module; the constructor has already loaded their current values.
            chkAnalogInputError.Visible = true;
            grpAnalogInputError.Visible = true;
        }
        #endregion

        #region Method to set configuration parameters grid for J8C1 in DR Allocation Grid

        /// <summary>
        /// Method to set the DR allocation grid for J8C1
        /// </summary>
        private void SetGridForJ8C1()
        {
            grdViewDRAllocation.Rows.Clear();
            for (int i = 0; i < 8; i++)
            {
                grdViewDRAllocation.Rows.Add(GetGridRow());
            }

            // Setting the visibility of the columns
            grdViewDRAllocation.Columns["colFilter"].Visible = true;
            // Scale stays hidden here, unlike J4CN1, and the thirteen-argument overload writes it
            // as empty.
            grdViewDRAllocation.Columns["colScale"].Visible = false;
            grdViewDRAllocation.Columns["colSignalType"].Visible = true;

            // Eight input channels fill all eight rows, reading module channels 0 to 7.
            SetRowValues(ref grdViewDRAllocation, 0, "IN (CH0)", "0", false, GetSignalTypeString(0), false, GetDataTypeString(0), false, GetMinimumValue(0), GetMaximumValue(0), "D0806", "D0814");
            SetRowValues(ref grdViewDRAllocation, 1, "IN (CH1)", "0", false, GetSignalTypeString(1), false, GetDataTypeString(1), false, GetMinimumValue(1), GetMaximumValue(1), "D0807", "D0815");
            SetRowValues(ref grdViewDRAllocation, 2, "IN (CH2)", "0", false, GetSignalTypeString(2), false, GetDataTypeString(2), false, GetMinimumValue(2), GetMaximumValue(2), "D0808", "D0816");
            SetRowValues(ref grdViewDRAllocation, 3, "IN (CH3)", "0", false, GetSignalTypeString(3), false, GetDataTypeString(3), false, GetMinimumValue(3), GetMaximumValue(3), "D0809", "D0817");
            SetRowValues(ref grdViewDRAllocation, 4, "IN (CH4)", "0", false, GetSignalTypeString(4), false, GetDataTypeString(4), false, GetMinimumValue(4), GetMaximumValue(4), "D0810", "D0818");
            SetRowValues(ref grdViewDRAllocation, 5, "IN (CH5)", "0", false, GetSignalTypeString(5), false, GetDataTypeString(5), false, GetMinimumValue(5), GetMaximumValue(5), "D0811", "D0819");
            SetRowValues(ref grdViewDRAllocation, 6, "IN (CH6)", "0", false, GetSignalTypeString(6), false, GetDataTypeString(6), false, GetMinimumValue(6), GetMaximumValue(6), "D0812", "D0820");
            SetRowValues(ref grdViewDRAllocation, 7, "IN (CH7)", "0", false, GetSignalTypeString(7), false, GetDataTypeString(7), false, GetMinimumValue(7), GetMaximumValue(7), "D0813", "D0821");

            // Setting the visibility of the slave grid to false
            grdSlave.Visible = false;
            // The error settings apply to this layout too, so OK writes them.
            chkAnalogInputError.Visible = true;
            grpAnalogInputError.Visible = true;
        }
        #endregion

        #region Method to set configuration parameters grid for J8AT1 in DR Allocation Grid

        /// <summary>
        /// Method to set the DR allocation grid for J8AT1
        /// </summary>
        private void SetGridForJ8AT1()
        {
            // One value per thermistor group: index 0 serves channels 0 to 3 and index 1 serves
            // channels 4 to 7, as the labels in the thermistor grid show.
            string thermInNTCOrPTCCH0Or3, thermInNTCOrPTCCH4Or7, thermInR0CH0Or3, thermInR0CH4Or7, thermInT0CH0Or3, thermInT0CH4Or7, thermInBCH0Or3, thermInBCH4Or7;

            grdViewDRAllocation.Rows.Clear();
            for (int i = 0; i < 8; i++)
            {
                grdViewDRAllocation.Rows.Add(GetGridRow());
            }

            // Setting the visibility of the columns
            grdViewDRAllocation.Columns["colFilter"].Visible = true;
            grdViewDRAllocation.Columns["colScale"].Visible = true;
            // Signal type is hidden, and the twelve-argument overload writes it empty and
            // read-only. Whether Min and Max are locked therefore depends on the data type flag
            // alone; it is false here, so they stay typeable.
            grdViewDRAllocation.Columns["colSignalType"].Visible = false;

            SetRowValues(ref grdViewDRAllocation, 0, "IN (CH0)", "0", false, GetDataTypeString(0), false, string.Empty, GetMinimumValue(0), GetMaximumValue(0), "D0806", "D0814");
            SetRowValues(ref grdViewDRAllocation, 1, "IN (CH1)", "0", false, GetDataTypeString(1), false, string.Empty, GetMinimumValue(1), GetMaximumValue(1), "D0807", "D0815");
            SetRowValues(ref grdViewDRAllocation, 2, "IN (CH2)", "0", false, GetDataTypeString(2), false, string.Empty, GetMinimumValue(2), GetMaximumValue(2), "D0808", "D0816");
            SetRowValues(ref grdViewDRAllocation, 3, "IN (CH3)", "0", false, GetDataTypeString(3), false, string.Empty, GetMinimumValue(3), GetMaximumValue(3), "D0809", "D0817");
            SetRowValues(ref grdViewDRAllocation, 4, "IN (CH4)", "0", false, GetDataTypeString(4), false, string.Empty, GetMinimumValue(4), GetMaximumValue(4), "D0810", "D0818");
            SetRowValues(ref grdViewDRAllocation, 5, "IN (CH5)", "0", false, GetDataTypeString(5), false, string.Empty, GetMinimumValue(5), GetMaximumValue(5), "D0811", "D0819");
            SetRowValues(ref grdViewDRAllocation, 6, "IN (CH6)", "0", false, GetDataTypeString(6), false, string.Empty, GetMinimumValue(6), GetMaximumValue(6), "D0812", "D0820");
            SetRowValues(ref grdViewDRAllocation, 7, "IN (CH7)", "0", false, GetDataTypeString(7), false, string.Empty, GetMinimumValue(7), GetMaximumValue(7), "D0813", "D0821");

            // The thermistor grid is rebuilt with one row per group.
            grdSlave.Rows.Clear();
            for (int i = 0; i < 2; i++)
            {
                grdSlave.Rows.Add(GetGridRow());
            }

            // TYPE_A is shown as NTC; any other thermistor type is shown as PTC.
            thermInNTCOrPTCCH0Or3 = anstModules.GetThermistorType(moduleID, 0) == ValterenAnalogModule.Thermistor_Type.TYPE_A ? "NTC" : "PTC";
            thermInNTCOrPTCCH4Or7 = anstModules.GetThermistorType(moduleID, 1) == ValterenAnalogModule.Thermistor_Type.TYPE_A ? "NTC" : "PTC";
            // R0, T0 and B are read from the module and shown as decimal text.
            thermInR0CH0Or3 = anstModules.GetThermistorR0Value(moduleID, 0).ToString();
            thermInR0CH4Or7 = anstModules.GetThermistorR0Value(moduleID, 1).ToString();
            thermInT0CH0Or3 = anstModules.GetThermistorT0Value(moduleID, 0).ToString();
            thermInT0CH4Or7 = anstModules.GetThermistorT0Value(moduleID, 1).ToString();
            thermInBCH0Or3 = anstModules.GetThermistorBValue(moduleID, 0).ToString();
            thermInBCH4Or7 = anstModules.GetThermistorBValue(moduleID, 1).ToString();

            // Setting the thermistor parameters
            SetRowValuesForSlaveGrid(ref grdSlave, 0, "IN (CH0 - 3)", thermInNTCOrPTCCH0Or3, thermInR0CH0Or3, thermInT0CH0Or3, thermInBCH0Or3, false);
            // The final false leaves R0, T0 and B editable; the channel and type cells stay
            // read-only regardless of it.
            SetRowValuesForSlaveGrid(ref grdSlave, 1, "IN (CH4 - 7)", thermInNTCOrPTCCH4Or7, thermInR0CH4Or7, thermInT0CH4Or7, thermInBCH4Or7, false);
            // The height fits both rows plus the header: 2 × 21 + 24 = 66 pixels.
            grdSlave.Height = (grdSlave.Rows.Count * 21) + grdSlave.ColumnHeadersHeight;
            // Among the layouts, only this one makes the thermistor grid visible; every other
            // layout hides it.
            grdSlave.Visible = true;

            // The error settings are hidden here, so OK does not write them for this module type.
            chkAnalogInputError.Visible = false;
            grpAnalogInputError.Visible = false;
        }
        #endregion

        #region Method to set configuration parameters grid for K1A1 in DR Allocation Grid

        /// <summary>
        /// Method to set the DR allocation grid for K1A1
        /// </summary>
        private void SetGridForK1A1()
        {
            grdViewDRAllocation.Rows.Clear();
            for (int i = 0; i < 8; i++)
            {
                grdViewDRAllocation.Rows.Add(GetGridRow());
            }

            // Setting the visibility of the columns
            grdViewDRAllocation.Columns["colFilter"].Visible = false;
            grdViewDRAllocation.Columns["colScale"].Visible = false;
            grdViewDRAllocation.Columns["colSignalType"].Visible = true;

            // Channels 0 and 1 are listed but unused: empty values with both flags set make
            // SetRowValues grey them and lock Min and Max.
            SetRowValues(ref grdViewDRAllocation, 0, "IN (CH0)", string.Empty, true, string.Empty, true, string.Empty, string.Empty, string.Empty, string.Empty);
            SetRowValues(ref grdViewDRAllocation, 1, "IN (CH1)", string.Empty, true, string.Empty, true, string.Empty, string.Empty, string.Empty, string.Empty);
            // The output row reads its signal type, data type, minimum and maximum from module
            // index 2.
            SetRowValues(ref grdViewDRAllocation, 2, "OUT (CH0)", GetSignalTypeString(2), false, GetDataTypeString(2), false, GetMinimumValue(2), GetMaximumValue(2), "D0772", "D0773");

            // Setting the visibility of the slave grid to false
            grdSlave.Visible = false;

            chkAnalogInputError.Visible = false;
            grpAnalogInputError.Visible = false;
        }
        #endregion

        #region Method to set configuration parameters grid for K2C1 in DR Allocation Grid

        /// <summary>
        /// Method to set the DR allocation grid for K2C1
        /// </summary>
        private void SetGridForK2C1()
        {
            grdViewDRAllocation.Rows.Clear();

            for (int i = 0; i < 8; i++)
            {
                grdViewDRAllocation.Rows.Add(GetGridRow());
            }

            // Setting the visibility of the columns
            grdViewDRAllocation.Columns["colFilter"].Visible = false;
            grdViewDRAllocation.Columns["colScale"].Visible = false;
            grdViewDRAllocation.Columns["colSignalType"].Visible = true;

            // Min and Max show the fixed text -25000 and 25000 rather than the module's range.
            // They remain editable, and a committed edit is written to the module, after which the
            // cell shows GetMinimumValue or GetMaximumValue.
            SetRowValues(ref grdViewDRAllocation, 0, "OUT(CH0)", GetSignalTypeString(0), false, GetDataTypeString(0), false, "-25000", "25000", "D0768", "D0770");
            // These outputs use module indices 0 and 1, matching their rows, while K1A1's single
            // output uses index 2.
            SetRowValues(ref grdViewDRAllocation, 1, "OUT(CH1)", GetSignalTypeString(1), false, GetDataTypeString(1), false, "-25000", "25000", "D0769", "D0771");

            // Setting the visibility of the slave grid to false
            grdSlave.Visible = false;

            chkAnalogInputError.Visible = false;
            grpAnalogInputError.Visible = false;
        }
        #endregion

        #region Method to set configuration parameters grid for K4A1 in DR Allocation Grid

        /// <summary>
        /// Method to set the DR allocation grid for K4A1
        /// </summary>
        private void SetGridForK4A1()
        {
            grdViewDRAllocation.Rows.Clear();
            for (int i = 0; i < 8; i++)
            {
                grdViewDRAllocation.Rows.Add(GetGridRow());
            }

            // Setting the visibility of the columns
            grdViewDRAllocation.Columns["colFilter"].Visible = false;
            grdViewDRAllocation.Columns["colScale"].Visible = false;
            grdViewDRAllocation.Columns["colSignalType"].Visible = true;

            // Four output rows read module channels 0 to 3, each showing the same fixed -25000 to
            // 25000 range text as K2C1.
            SetRowValues(ref grdViewDRAllocation, 0, "OUT(CH0)", GetSignalTypeString(0), false, GetDataTypeString(0), false, "-25000", "25000", "D0776", "D0780");
            SetRowValues(ref grdViewDRAllocation, 1, "OUT(CH1)", GetSignalTypeString(1), false, GetDataTypeString(1), false, "-25000", "25000", "D0777", "D0781");
            SetRowValues(ref grdViewDRAllocation, 2, "OUT(CH2)", GetSignalTypeString(2), false, GetDataTypeString(2), false, "-25000", "25000", "D0778", "D0782");
            SetRowValues(ref grdViewDRAllocation, 3, "OUT(CH3)", GetSignalTypeString(3), false, GetDataTypeString(3), false, "-25000", "25000", "D0779", "D0783");

            // Setting the visibility of the slave grid to false
            grdSlave.Visible = false;

            chkAnalogInputError.Visible = false;
            grpAnalogInputError.Visible = false;
        }
        #endregion

        #region Method to set the comboboxes on certain cells in grid for L03A1 in DR Allocation Grid

        /// <summary>
        /// Method to set the comboboxes on grid cells
        /// </summary>
        /// <param name="e">Represents the cell values</param>
        private void SetDRGridComboBoxesForL03A1(DataGridViewCellEventArgs e)
        {
            Point comboboxLocation;

            // The column index is cast to gridColumn; the row header's index -1, or any column
            // without a case here, matches nothing and the method does nothing.
            gridColumn column = (gridColumn)e.ColumnIndex;
            switch (column)
            {
                case gridColumn.SignalType:
                    {
                        // Only the first three rows hold channels. A click on a blank row, 3 to 7,
                        // opens nothing and leaves the drop-down as it was.
                        if (e.RowIndex >= 0 && e.RowIndex <= 2)
                        {
                            // The target cell is kept in fields because the drop-down's commit
                            // event carries no cell; cmbSettings_SelectionChangeCommitted reads
                            // them back.
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"), xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"));

                            // The choices are loaded before the drop-down is shown, because
                            // ShowSettingsComboBox selects the cell's current text among the
                            // loaded items.
                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
                // Data type offers 12-bit and optional range for each of the three rows.
                case gridColumn.DataType:
                    {
                        if (e.RowIndex >= 0 && e.RowIndex <= 2)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_12BIT"), xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
            }
        }
        #endregion

        #region Method to set the comboboxes on certain cells in grid for L03A1 in DR Allocation Grid

        /// <summary>
        /// Method to set the comboboxes on grid cells
        /// </summary>
        /// <param name="e">Represents the cell values</param>
        private void SetDRGridComboBoxesForL03A1(DataGridViewCellMouseEventArgs e)
        {
            Point comboboxLocation;

            // Follows the same rules as the CellEventArgs overload. This overload serves mouse
            // clicks and the other serves keyboard entry, because the two argument types share no
            // base that carries the cell indices; a change to the choices must be made in both.
            gridColumn column = (gridColumn)e.ColumnIndex;
            switch (column)
            {
                case gridColumn.SignalType:
                    {
                        if (e.RowIndex >= 0 && e.RowIndex <= 2)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"), xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
                case gridColumn.DataType:
                    {
                        if (e.RowIndex >= 0 && e.RowIndex <= 2)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_12BIT"), xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
            }
        }
        #endregion

        #region Method to set the comboboxes on certain cells in grid for L03AP1 in DR Allocation Grid

        /// <summary>
        /// Method to set the Signal And Magnification combobox for L03AP1 on grid cells
        /// </summary>
        /// <param name="e">Represents the cell values</param>
        private void SetDRGridComboBoxesForL03AP1(DataGridViewCellEventArgs e)
        {
            Point comboboxLocation;

            gridColumn column = (gridColumn)e.ColumnIndex;
            switch (column)
            {
                case gridColumn.SignalType:
                    {
                        // Rows 0 and 1 get the K, J, T and Pt100 choices, while row 2 gets voltage
                        // and current.
                        if (e.RowIndex >= 0 && e.RowIndex <= 1)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_TYPE_K"), xmlResourceManager.GetMLString("IDS_ANST_TYPE_J"), xmlResourceManager.GetMLString("IDS_ANST_TYPE_T"), xmlResourceManager.GetMLString("IDS_ANST_PT100"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        else if (e.RowIndex == 2)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"), xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
                case gridColumn.DataType:
                    {
                        // Rows 0 and 1 add Celsius and Fahrenheit to the two data types that row 2
                        // offers.
                        if (e.RowIndex >= 0 && e.RowIndex <= 1)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_12BIT"), xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"), xmlResourceManager.GetMLString("IDS_ANST_CELSIUS"), xmlResourceManager.GetMLString("IDS_ANST_FAHRENHEIT"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        else if (e.RowIndex == 2)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_12BIT"), xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
            }
        }
        #endregion

        #region Method to set the comboboxes on certain cells in grid for L03AP1 in DR Allocation Grid

        /// <summary>
        /// Method to set the Signal And Magnification combobox for L03AP1 on grid cells
        /// </summary>
        /// <param name="e">Represents the cell values</param>
        private void SetDRGridComboBoxesForL03AP1(DataGridViewCellMouseEventArgs e)
        {
            Point comboboxLocation;

            // Mirrors the CellEventArgs overload above for mouse clicks; the row ranges and choice
            // lists must be kept identical in both.
            gridColumn column = (gridColumn)e.ColumnIndex;
            switch (column)
            {
                case gridColumn.SignalType:
                    {
                        if (e.RowIndex >= 0 && e.RowIndex <= 1)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_TYPE_K"), xmlResourceManager.GetMLString("IDS_ANST_TYPE_J"), xmlResourceManager.GetMLString("IDS_ANST_TYPE_T"), xmlResourceManager.GetMLString("IDS_ANST_PT100"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        else if (e.RowIndex == 2)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"), xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
                case gridColumn.DataType:
                    {
                        if (e.RowIndex >= 0 && e.RowIndex <= 1)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_12BIT"), xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"), xmlResourceManager.GetMLString("IDS_ANST_CELSIUS"), xmlResourceManager.GetMLString("IDS_ANST_FAHRENHEIT"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        else if (e.RowIndex == 2)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_12BIT"), xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
            }
        }
        #endregion

        #region Method to set the comboboxes on certain cells in grid for J2A1 in DR Allocation Grid

        /// <summary>
        /// Method to set the comboboxes on grid cells
        /// </summary>
        /// <param name="e">Represents the cell values</param>
        private void SetDRGridComboBoxesForJ2A1(DataGridViewCellEventArgs e)
        {
            Point comboboxLocation;

            gridColumn column = (gridColumn)e.ColumnIndex;
            switch (column)
            {
                case gridColumn.SignalType:
                    {
                        // Only rows 0 and 1 open a drop-down; row 2, which is written empty and
                        // read-only, opens none.
                        if (e.RowIndex >= 0 && e.RowIndex <= 1)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"), xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
                case gridColumn.DataType:
                    {
                        if (e.RowIndex >= 0 && e.RowIndex <= 1)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_12BIT"), xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
            }
        }
        #endregion

        #region Method to set the comboboxes on certain cells in grid for J2A1 in DR Allocation Grid

        /// <summary>
        /// Method to set the comboboxes on grid cells
        /// </summary>
        /// <param name="e">Represents the cell values</param>
        private void SetDRGridComboBoxesForJ2A1(DataGridViewCellMouseEventArgs e)
        {
            Point comboboxLocation;

            // Mirrors the keyboard overload above for mouse clicks, with the same rows and
            // choices.
            gridColumn column = (gridColumn)e.ColumnIndex;
            switch (column)
            {
                case gridColumn.SignalType:
                    {
                        if (e.RowIndex >= 0 && e.RowIndex <= 1)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"), xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
                case gridColumn.DataType:
                    {
                        if (e.RowIndex >= 0 && e.RowIndex <= 1)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_12BIT"), xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
            }
        }
        #endregion

        #region Method to set the comboboxes on certain cells in grid for J4CN1 in DR Allocation Grid

        /// <summary>
        /// Method to set the comboboxes on grid cells
        /// </summary>
        /// <param name="e">Represents the cell values</param>
        private void SetDRGridComboBoxesForJ4CN1(DataGridViewCellEventArgs e)
        {
            Point comboboxLocation;

            gridColumn column = (gridColumn)e.ColumnIndex;
            switch (column)
            {
                case gridColumn.SignalType:
                    {
                        // Ten choices are offered. On commit each text is matched back to a
                        // Signal_Type through GetSignalTypeString, so every entry must equal that
                        // method's text for its value.
                        if (e.RowIndex >= 0 && e.RowIndex <= 3)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Setting the parameter options according to signal type
                            AddItemsInComboBox(cmbSettings, xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"), xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"), xmlResourceManager.GetMLString("IDS_ANST_TYPE_K"), xmlResourceManager.GetMLString("IDS_ANST_TYPE_J"), xmlResourceManager.GetMLString("IDS_ANST_TYPE_T"), xmlResourceManager.GetMLString("IDS_ANST_PT100"), xmlResourceManager.GetMLString("IDS_ANST_PT1000"), xmlResourceManager.GetMLString("IDS_ANST_NI100"), xmlResourceManager.GetMLString("IDS_ANST_NI1000"), xmlResourceManager.GetMLString("IDS_ANST_NOT_USED"));

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
                case gridColumn.DataType:
                    {
                        if (e.RowIndex >= 0 && e.RowIndex <= 3)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // The four texts are built once, so the full list and its first two
                            // entries come from the same labels.
                            string[] concreteDataTypes = new string[] { xmlResourceManager.GetMLString("IDS_ANST_12BIT"), xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"), xmlResourceManager.GetMLString("IDS_ANST_CELSIUS"), xmlResourceManager.GetMLString("IDS_ANST_FAHRENHEIT") };
                            // The row's current signal type is read from the module, so committing
                            // a new signal type first changes what this drop-down offers.
                            ValterenAnalogModule.Signal_Type signalType = anstModules.GetSignalType(moduleID, rowNumber);

                            // A signal type ordered at or after TYPE_K in the enum gets all four
                            // data types; any earlier value gets only 12-bit and optional range.
                            if (signalType >= ValterenAnalogModule.Signal_Type.TYPE_K)
                            {
                                // Setting the parameter options according to signal type
                                AddItemsInComboBox(cmbSettings, concreteDataTypes);
                            }
                            else
                            {
                                AddItemsInComboBox(cmbSettings, concreteDataTypes[0], concreteDataTypes[1]);
                            }

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }

                        break;
                    }
                case gridColumn.Scale:
                    {
                        if (e.RowIndex >= 0 && e.RowIndex <= 3)
                        {
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            // Initializing the variables
                            ValterenAnalogModule.Signal_Type signalType = anstModules.GetSignalType(moduleID, rowNumber);
                            // The data type is read from the module rather than from the cell, so
                            // a data type committed a moment ago already counts.
                            ValterenAnalogModule.Data_Type dataType = anstModules.GetDataType(moduleID, rowNumber);

                            // If data type is 12 bit or optional range, return
                            if (dataType == ValterenAnalogModule.Data_Type.BINARY_DATA || dataType == ValterenAnalogModule.Data_Type.OPTIONAL_RANGE)
                                break;

                            // A committed scale is stored as the choice's index plus one, so x1,
                            // x10 and x100 must stay in this order.
                            string[] magnificationValues = new string[] { xmlResourceManager.GetMLString("IDS_ANST_MAG_x1"), xmlResourceManager.GetMLString("IDS_ANST_MAG_x10"), xmlResourceManager.GetMLString("IDS_ANST_MAG_x100") };

                            // Setting the scale options according to signal type
                            if (signalType >= ValterenAnalogModule.Signal_Type.PT_100 && signalType <= ValterenAnalogModule.Signal_Type.NI_1000)
                            {
                                // Signal types from PT_100 through NI_1000, in the enum's order,
                                // also offer x100.
                                AddItemsInComboBox(cmbSettings, magnificationValues);
                            }
                            else
                            {
                                // Every other signal type offers x1 and x10 only.
                                AddItemsInComboBox(cmbSettings, magnificationValues[0], magnificationValues[1]);
                            }

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }

                        break;
                    }
                case gridColumn.Min:
                    {
                        // Setting the Scale Min values...
                        if (anstModules.IsMagnification100(moduleID, e.RowIndex))
                        {
                            // No row range is checked here; the drop-down opens whenever
                            // IsMagnification100 reports x100 for the clicked row.
                            rowNumber = e.RowIndex;
                            columnNumber = e.ColumnIndex;

                            ValterenAnalogModule.Data_Type dataType = anstModules.GetDataType(moduleID, rowNumber);

                            if (dataType == ValterenAnalogModule.Data_Type.CELSIUS)
                            {
                                // With Celsius the choices are -10000 and 0; committing one parses
                                // it with int.Parse and stores it as the channel's minimum.
                                AddItemsInComboBox(cmbSettings, "-10000", "0");
                            }
                            else if (dataType == ValterenAnalogModule.Data_Type.FAHRENHEIT)
                            {
                                // Fahrenheit offers -14800 and 0 instead.
                                AddItemsInComboBox(cmbSettings, "-14800", "0");
                            }

                            comboboxLocation = GetComboBoxLocation(e);
                            ShowSettingsComboBox(e, comboboxLocation);
                        }
                        break;
                    }
            }
        }
        #endregion
    }
}

namespace WindLDR.DialogManager
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses.Instructions.MacroInstructions;
    using WindLDR.Globals.ResourceManagement;

    public partial class ConfigureParametersDialog : Form
    {
        /// <summary>
        /// Columns of the data register allocation grid, in their order in the grid.
        /// </summary>
        private enum gridColumn
        {
            /// <summary>
            /// The values equal column indices. The names in InitializeComponent's column array
            /// must stay in this order, because cells are reached by casting these values to int.
            /// </summary>
            Channel = 0,
            Filter,
            SignalType,
            DataType,
            Scale,
            Min,
            Max,
            Data,
            Status
        }

        /// <summary>
        /// Columns of the thermistor grid: the two thermistor groups' type and R0, T0 and B values.
        /// </summary>
        private const int SlaveColumnR0 = 2;
        /// <summary>
        /// R0, at index 2, is also the first column that can be typed into, since
        /// SetRowValuesForSlaveGrid makes every column before it read-only. These constants serve
        /// as case labels in grdSlave_CellEndEdit.
        /// </summary>
        private const int SlaveColumnT0 = 3;
        private const int SlaveColumnB = 4;

        /// <summary>
        /// Supplies every label. The commit handler matches the chosen text against these same
        /// labels, so a choice and its reverse lookup must use the same resource key.
        /// </summary>
        private readonly XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// The index passed to every anstModules getter and setter; it stays fixed for the dialog's
        /// life.
        /// </summary>
        private readonly int moduleID;
        /// <summary>
        /// The collection handed in by the caller; edits are written into it as each cell is
        /// committed.
        /// </summary>
        private ValterenAnalogModules anstModules;

        /// <summary>
        /// Cell the settings drop-down edits, on the allocation grid and on the thermistor grid,
        /// and the grid it is shown over.
        /// </summary>
        private int rowNumber = -1;
        private int columnNumber = -1;
        /// <summary>
        /// Kept apart from rowNumber and columnNumber, so opening a thermistor drop-down leaves the
        /// allocation grid's target untouched.
        /// </summary>
        private int thermisterRowNumber = -1;
        private int thermisterColumnNumber = -1;
        /// <summary>
        /// Set by ShowSettingsComboBox to the grid the drop-down covers. On commit it is compared
        /// with grdSlave to decide which pair of target fields applies.
        /// </summary>
        private DataGridView comboBoxGrid;

        private DataGridViewX grdViewDRAllocation;
        private DataGridViewX grdSlave;
        /// <summary>
        /// A single drop-down shared by every choice cell of both grids, moved over whichever cell
        /// is in use.
        /// </summary>
        private ComboBoxEx cmbSettings;
        private CheckBoxX chkAnalogInputError;
        private GroupPanel grpAnalogInputError;
        /// <summary>
        /// Both tolerance boxes are bounded to 0 through 32767 in InitializeComponent; the
        /// constructor clamps stored values into that range.
        /// </summary>
        private NumericUpDown nudMinimumTolerance;
        private NumericUpDown nudMaximumTolerance;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        /// <summary>
        /// Edits the slot moduleID of anstModules; the caller keeps a copy to undo on Cancel.
        /// </summary>
        public ConfigureParametersDialog(ITagProvider tagManager, int symbolTableID, int moduleID, ref ValterenAnalogModules anstModules)
        {
            // Set before the layout methods run, because they read the module through this index.
            this.moduleID = moduleID;
            this.anstModules = anstModules;
            // The controls and the tolerance ranges must exist before the grid layout and the
            // clamping below use them.
            InitializeComponent();
            // The title shows the module type's text.
            Text = anstModules.GetModuleTypeStr(moduleID);
            // The layout is chosen once here; the grid event handlers repeat the same switch on
            // the module type to pick the matching drop-down logic.
            switch (anstModules.GetModuleType(moduleID))
            {
                // FC4A_L03A1 shares the FC4A_L03AP1 layout, but its click handling differs: rows 0
                // and 1 offer voltage and current, where L03AP1 offers K, J, T and Pt100. A module
                // type not listed here leaves the grid without rows.
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
                    SetGridForL03AP1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
                    SetGridForJ2A1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                    SetGridForJ4CN1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                    SetGridForJ8C1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
                    SetGridForJ8AT1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1:
                    SetGridForK1A1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
                    SetGridForK2C1();
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
                    SetGridForK4A1();
                    break;
            }
            ValterenAnalogModule module = anstModules.GetModule(moduleID);
            // A stored value of 1 means checked; any other value leaves the box cleared.
            chkAnalogInputError.Checked = module.GetAnalogInputErrorSettingsCheck() == 1;
            // NumericUpDown throws when Value falls outside Minimum to Maximum, so the stored
            // value is clamped first: -5 becomes 0 and 40000 becomes 32767.
            nudMinimumTolerance.Value = Math.Max(nudMinimumTolerance.Minimum, Math.Min(nudMinimumTolerance.Maximum, module.GetMinimumValueTolerance()));
            nudMaximumTolerance.Value = Math.Max(nudMaximumTolerance.Minimum, Math.Min(nudMaximumTolerance.Maximum, module.GetMaximumValueTolerance()));
            // The group's state is set directly, so it matches the box even when assigning Checked
            // did not change its value.
            grpAnalogInputError.Enabled = chkAnalogInputError.Checked;
        }

        /// <summary>
        /// Builds every control in code. The column names and headers follow the gridColumn order,
        /// and SetupGrid runs only after the columns exist so it can disable sorting on each of
        /// them. The allocation grid is 21 × 8 + 24 = 192 pixels tall and ends at y 204, above the
        /// thermistor grid at y 216. cmbSettings uses DropDownList, so only listed choices can be
        /// committed. Cancel closes the dialog through its DialogResult, and OK closes it through
        /// btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            grdViewDRAllocation = new DataGridViewX();
            grdSlave = new DataGridViewX();
            cmbSettings = new ComboBoxEx();
            chkAnalogInputError = new CheckBoxX();
            grpAnalogInputError = new GroupPanel();
            nudMinimumTolerance = new NumericUpDown();
            nudMaximumTolerance = new NumericUpDown();
            btnOK = new ButtonX();
            btnCancel = new ButtonX();
            SuspendLayout();

            string[] columns = { "colChannel", "colFilter", "colSignalType", "colDataType", "colScale", "colMin", "colMax", "colData", "colStatus" };
            string[] headers = { "Channel", "Filter", "Signal Type", "Data Type", "Scale", "Min", "Max", "Data", "Status" };
            for (int i = 0; i < columns.Length; i++)
            {
                grdViewDRAllocation.Columns.Add(columns[i], headers[i]);
            }
            SetupGrid(grdViewDRAllocation, new Point(12, 12), new Size(760, 21 * 8 + 24));
            grdViewDRAllocation.Columns["colSignalType"].Width = 130;
            grdViewDRAllocation.Columns["colDataType"].Width = 110;
            grdViewDRAllocation.CellMouseDown += grdViewDRAllocation_CellMouseDown;
            grdViewDRAllocation.CellMouseClick += grdViewDRAllocation_CellMouseClick;
            grdViewDRAllocation.CellEnter += grdViewDRAllocation_CellEnter;
            grdViewDRAllocation.CellEndEdit += grdViewDRAllocation_CellEndEdit;

            string[] slaveHeaders = { "Channel", "Type", "R0", "T0", "B" };
            foreach (string header in slaveHeaders)
            {
                grdSlave.Columns.Add("col" + header, header);
            }
            SetupGrid(grdSlave, new Point(12, 216), new Size(500, 21 * 2 + 24));
            grdSlave.CellMouseClick += grdSlave_CellMouseClick;
            grdSlave.CellEndEdit += grdSlave_CellEndEdit;
            grdSlave.Visible = false;

            cmbSettings.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSettings.Visible = false;
            cmbSettings.SelectionChangeCommitted += cmbSettings_SelectionChangeCommitted;

            chkAnalogInputError.Text = "Analog input error";
            chkAnalogInputError.Location = new Point(12, 290);
            chkAnalogInputError.Size = new Size(200, 20);
            chkAnalogInputError.CheckedChanged += chkAnalogInputError_CheckedChanged;

            grpAnalogInputError.Text = "Tolerance";
            grpAnalogInputError.Location = new Point(12, 314);
            grpAnalogInputError.Size = new Size(360, 50);
            nudMinimumTolerance.Location = new Point(10, 20);
            nudMaximumTolerance.Location = new Point(180, 20);
            foreach (NumericUpDown tolerance in new[] { nudMinimumTolerance, nudMaximumTolerance })
            {
                tolerance.Size = new Size(150, 20);
                tolerance.Minimum = 0;
                tolerance.Maximum = 32767;
                grpAnalogInputError.Controls.Add(tolerance);
            }

            btnOK.Text = "OK";
            btnOK.Location = new Point(616, 372);
            btnOK.Size = new Size(75, 23);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(697, 372);
            btnCancel.Size = new Size(75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(784, 405);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ConfigureParametersDialog";
            Controls.Add(cmbSettings);
            Controls.Add(grdViewDRAllocation);
            Controls.Add(grdSlave);
            Controls.Add(chkAnalogInputError);
            Controls.Add(grpAnalogInputError);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            ResumeLayout(false);
        }

        /// <summary>
        /// Applies the settings both grids share; it must run after the columns are added, because
        /// it changes SortMode only on columns present at that moment.
        /// </summary>
        private static void SetupGrid(DataGridView grid, Point location, Size size)
        {
            grid.Location = location;
            grid.Size = size;
            // Users cannot add or remove rows, so the rows stay exactly as the layout methods
            // built them and row indices keep matching module channels.
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersVisible = false;
            // The 24-pixel header matches the heights computed for both grids, for example 21 × 8
            // + 24 = 192.
            grid.ColumnHeadersHeight = 24;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Single-cell selection keeps one cell at a time as the drop-down's target.
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.MultiSelect = false;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                // Sorting is disabled so that row order stays tied to channel numbers, which every
                // handler uses as module indices.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
    }

    public partial class ConfigureParametersDialog : Form
    {
        #region Grid rows

        /// <summary>
        /// An empty row of the grids' row height.
        /// </summary>
        private DataGridViewRow GetGridRow()
        {
            // Height 21 is the row height that the grid sizes assume: eight rows fill the
            // allocation grid's 192 pixels and two rows fill the thermistor grid's 66.
            return new DataGridViewRow { Height = 21 };
        }

        /// <summary>
        /// A row without filter and scale: signal type, data type, range and registers.
        /// </summary>
        private void SetRowValues(ref DataGridViewX grid, int row, string channel, string signalType, bool signalTypeReadOnly,
            string dataType, bool dataTypeReadOnly, string min, string max, string dataOperand, string statusOperand)
        {
            // Writes the filter empty and read-only and the scale empty, so only the signal type
            // and data type flags come from the caller. The L03AP1, J2A1, K1A1, K2C1 and K4A1
            // layouts use this overload.
            SetRowValues(ref grid, row, channel, string.Empty, true, signalType, signalTypeReadOnly, dataType, dataTypeReadOnly, string.Empty, min, max, dataOperand, statusOperand);
        }

        /// <summary>
        /// A row without signal type: filter, data type, scale, range and registers.
        /// </summary>
        private void SetRowValues(ref DataGridViewX grid, int row, string channel, string filter, bool filterReadOnly,
            string dataType, bool dataTypeReadOnly, string scale, string min, string max, string dataOperand, string statusOperand)
        {
            // Writes the signal type empty with its read-only flag set, so in the full overload
            // the channel counts as unused exactly when dataTypeReadOnly is true. The J8AT1 layout
            // uses this overload.
            SetRowValues(ref grid, row, channel, filter, filterReadOnly, string.Empty, true, dataType, dataTypeReadOnly, scale, min, max, dataOperand, statusOperand);
        }

        /// <summary>
        /// A row without scale: filter, signal type, data type, range and registers.
        /// </summary>
        private void SetRowValues(ref DataGridViewX grid, int row, string channel, string filter, bool filterReadOnly, string signalType, bool signalTypeReadOnly,
            string dataType, bool dataTypeReadOnly, string min, string max, string dataOperand, string statusOperand)
        {
            // Writes the scale empty. The J8C1 layout uses this overload, while J4CN1 calls the
            // full one directly.
            SetRowValues(ref grid, row, channel, filter, filterReadOnly, signalType, signalTypeReadOnly, dataType, dataTypeReadOnly, string.Empty, min, max, dataOperand, statusOperand);
        }

        /// <summary>
        /// Writes one channel row; a read-only cell is greyed and cannot be edited. The channel
        /// name and the registers are never edited.
        /// </summary>
        private void SetRowValues(ref DataGridViewX grid, int row, string channel, string filter, bool filterReadOnly, string signalType, bool signalTypeReadOnly,
            string dataType, bool dataTypeReadOnly, string scale, string min, string max, string dataOperand, string statusOperand)
        {
            // The row must already exist; every layout method adds its eight rows before writing
            // any of them.
            DataGridViewCellCollection cells = grid.Rows[row].Cells;
            // The values follow gridColumn order, so index i writes column i.
            string[] values = { channel, filter, signalType, dataType, scale, min, max, dataOperand, statusOperand };
            // Channel, signal type, data type, scale, Data and Status are always read-only. The
            // drop-down edits the three settings and the rest are never typed, so only the filter
            // (through its flag), Min and Max can be typed.
            bool[] readOnly = { true, filterReadOnly, true, true, true, false, false, true, true };
            for (int i = 0; i < values.Length; i++)
            {
                cells[i].Value = values[i];
                cells[i].ReadOnly = readOnly[i];
            }
            // Signal type, data type and scale are chosen from the drop-down, never typed; a
            // read-only one shows no drop-down either.
            bool channelUnused = signalTypeReadOnly && dataTypeReadOnly;
            // A channel is unused when both flags are set, as with K1A1's rows 0 and 1; Min and
            // Max are then locked as well.
            cells[(int)gridColumn.Min].ReadOnly = channelUnused;
            cells[(int)gridColumn.Max].ReadOnly = channelUnused;
            // Greying follows the caller's flags rather than ReadOnly, so a signal type cell that
            // the drop-down may edit stays white even though typing into it is blocked.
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
            // The row must exist already; the J8AT1 layout adds both rows first.
            DataGridViewCellCollection cells = grid.Rows[row].Cells;
            string[] values = { channel, type, r0, t0, b };
            for (int i = 0; i < values.Length; i++)
            {
                cells[i].Value = values[i];
                // The columns before SlaveColumnR0, channel and type, are always read-only; R0, T0
                // and B follow the readOnly flag.
                cells[i].ReadOnly = i < SlaveColumnR0 || readOnly;
                // The channel column is never greyed; the other columns are greyed only when
                // readOnly is set.
                SetGreyed(cells[i], i > 0 && readOnly);
            }
        }

        private static void SetGreyed(DataGridViewCell cell, bool greyed)
        {
            // Only the back color changes; callers set ReadOnly separately.
            cell.Style.BackColor = greyed ? SystemColors.Control : SystemColors.Window;
        }

        #endregion

        #region Channel settings as shown

        private string GetSignalTypeString(int channel)
        {
            // Reads the channel's current signal type from the module and turns it into its label.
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
            // Any value not listed shows as an empty cell; the commit handler's reverse lookup
            // compares choices against these same labels.
            return string.Empty;
        }

        private string GetDataTypeString(int channel)
        {
            // Reads the channel's current data type from the module and turns it into its label.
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
            // An unlisted data type shows as an empty cell and never matches a committed choice.
            return string.Empty;
        }

        private string GetMinimumValue(int channel)
        {
            // Module values become decimal text for the cells; CellEndEdit uses these two methods
            // to restore a cell after an edit.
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
            // Clearing first matters because one combo box serves every cell; without it, the
            // previous cell's choices would remain in the list.
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items);
        }

        private Point GetComboBoxLocation(DataGridViewCellEventArgs e)
        {
            // These two overloads always position over the allocation grid, while the overloads
            // that take a grid argument can serve the thermistor grid as well.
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
            // With cutOverflow false, the whole cell rectangle is returned in the grid's client
            // coordinates, even for a cell that is partly scrolled out of view.
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            // Adding the grid's Left and Top gives form coordinates, which apply because
            // cmbSettings and both grids are children of the form. For example, a cell at (100,
            // 45) in the grid at (12, 12) maps to (112, 57).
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
            // Recorded so that the commit handler can tell a thermistor grid choice from an
            // allocation grid choice.
            comboBoxGrid = grid;
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            cmbSettings.Location = location;
            // The drop-down takes the cell's width but never less than 60 pixels, so a 40-pixel
            // cell still gets a 60-pixel box.
            cmbSettings.Width = Math.Max(cell.Width, 60);
            // The cell's text is looked up among the loaded choices; when it is not among them, as
            // with an empty cell, no index is selected here.
            int index = cmbSettings.Items.IndexOf(Convert.ToString(grid.Rows[row].Cells[column].Value));
            if (index >= 0)
            {
                cmbSettings.SelectedIndex = index;
            }
            cmbSettings.Visible = true;
            // BringToFront keeps the drop-down above the grid it covers, and Focus lets the
            // keyboard choose at once.
            cmbSettings.BringToFront();
            cmbSettings.Focus();
        }

        private void HideSettingsComboBox()
        {
            // Hiding writes nothing; only a committed selection changes the module.
            cmbSettings.Visible = false;
        }

        /// <summary>
        /// Puts the chosen setting into the cell and into the module's channel.
        /// </summary>
        private void cmbSettings_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires for a user's choice, not when SelectedIndex is set in
            // code, so the preselection in ShowSettingsComboBox stores nothing.
            string text = Convert.ToString(cmbSettings.SelectedItem);
            if (comboBoxGrid == grdSlave)
            {
                // The choice's index is cast to Thermistor_Type, so the thermistor choices must be
                // listed in that enum's order, the first item becoming value 0.
                anstModules.SetThermistorType(moduleID, thermisterRowNumber, (ValterenAnalogModule.Thermistor_Type)cmbSettings.SelectedIndex);
                grdSlave.Rows[thermisterRowNumber].Cells[thermisterColumnNumber].Value = text;
            }
            else
            {
                switch ((gridColumn)columnNumber)
                {
                    case gridColumn.SignalType:
                        // Every Signal_Type whose label equals the choice is stored, so if two
                        // values shared a label, the last one in enum order would remain.
                        foreach (ValterenAnalogModule.Signal_Type type in Enum.GetValues(typeof(ValterenAnalogModule.Signal_Type)))
                        {
                            // The voltage-output label has no Signal_Type of its own and is stored
                            // as VOLTAGE_INPUT.
                            if (GetSignalTypeString(type) == text
                                || (type == ValterenAnalogModule.Signal_Type.VOLTAGE_INPUT && text == xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_OUTPUT")))
                            {
                                anstModules.SetSignalType(moduleID, rowNumber, type);
                            }
                        }
                        break;
                    case gridColumn.DataType:
                        // Data types are matched the same way, by comparing the chosen text with
                        // each value's label.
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
                        // The Min choices, -10000, -14800 and 0, are numeric text, and
                        // DropDownList allows no typing, so int.Parse always receives a number
                        // here.
                        anstModules.SetMinimumValue(moduleID, rowNumber, int.Parse(text));
                        break;
                }
                // The cell shows the chosen text itself rather than a value reread from the
                // module.
                grdViewDRAllocation.Rows[rowNumber].Cells[columnNumber].Value = text;
            }
            // Hidden after every commit, so the next cell starts from a closed drop-down.
            HideSettingsComboBox();
        }

        #endregion

        #region Grid events

        /// <summary>
        /// Module types without a case here, such as J8AT1 and the K types, only hide the drop-down
        /// on mouse down; each listed type hands the event to its own handler.
        /// </summary>
        private void grdViewDRAllocation_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            switch (anstModules.GetModuleType(moduleID))
            {
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                    // L03A1 has its own handler even though it shares its layout with L03AP1.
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

        /// <summary>
        /// Every module type the constructor lays out has a case here, so a click always reaches
        /// that type's drop-down logic.
        /// </summary>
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
            // A pressed mouse button means the cell was entered by a click, which CellMouseDown
            // and CellMouseClick handle; returning here keeps the drop-down from being set up
            // twice.
            if (Control.MouseButtons != MouseButtons.None)
            {
                return;
            }
            switch (anstModules.GetModuleType(moduleID))
            {
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                    // Each of the first five types runs its key handler before its drop-down
                    // logic. The remaining types hide the drop-down first, so one left open over
                    // another cell closes even when the new cell opens none.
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
            // Only Filter, Min and Max can reach this handler, because every other column is
            // read-only and cannot enter edit mode.
            DataGridViewCell cell = grdViewDRAllocation.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ValterenAnalogModule module = anstModules.GetModule(moduleID);
            int value;
            // The text is parsed once for all three columns; an empty or non-numeric entry leaves
            // valid false, and nothing is stored.
            bool valid = int.TryParse(Convert.ToString(cell.Value), out value);
            switch ((gridColumn)e.ColumnIndex)
            {
                case gridColumn.Filter:
                    if (valid) anstModules.SetFilterValue(moduleID, e.RowIndex, value);
                    // The cell is always rewritten from the module, so typing "12x" into a filter
                    // cell brings back the module's current filter value.
                    cell.Value = module.GetFilterValue(e.RowIndex).ToString();
                    break;
                case gridColumn.Min:
                    if (valid) anstModules.SetMinimumValue(moduleID, e.RowIndex, value);
                    // The range follows the same rule: typing "abc" into row 1's Min restores
                    // GetMinimumValue(1).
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
            // Any open drop-down is closed first, including on a header click, which opens
            // nothing.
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
            // Only R0, T0 and B reach this handler, because the channel and type cells are
            // read-only. The row index is the thermistor group: 0 for channels 0 to 3 and 1 for
            // channels 4 to 7.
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
            // The cell is refreshed from the module even when parsing fails, so a non-numeric
            // entry reverts. Any column other than R0 or T0 reads B, which is the only other
            // editable column.
            cell.Value = (e.ColumnIndex == SlaveColumnR0 ? anstModules.GetThermistorR0Value(moduleID, e.RowIndex)
                : e.ColumnIndex == SlaveColumnT0 ? anstModules.GetThermistorT0Value(moduleID, e.RowIndex)
                : anstModules.GetThermistorBValue(moduleID, e.RowIndex)).ToString();
        }

        #endregion

        private void chkAnalogInputError_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the group locks both tolerance boxes while the check is cleared; their
            // values are kept and are still saved on OK.
            grpAnalogInputError.Enabled = chkAnalogInputError.Checked;
        }

        /// <summary>
        /// Closes the dialog; the analog input error check and its tolerances go into the module
        /// of a current input module.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Among the layouts, only J4CN1 and J8C1 show the check box, so every other laid-out
            // module keeps its stored error settings.
            if (chkAnalogInputError.Visible)
            {
                ValterenAnalogModule module = anstModules.GetModule(moduleID);
                // Stored as 1 or 0, the form the constructor reads back with == 1.
                module.SetAnalogInputErrorSettingsCheck(chkAnalogInputError.Checked ? 1 : 0);
                // The (int) cast truncates toward zero, and within the 0 to 32767 range it cannot
                // overflow.
                module.SetMinimumValueTolerance((int)nudMinimumTolerance.Value);
                module.SetMaximumValueTolerance((int)nudMaximumTolerance.Value);
            }
            // Setting DialogResult closes the modal dialog. Grid edits were already written to
            // anstModules as each cell was committed, so OK stores only the error settings.
            DialogResult = DialogResult.OK;
        }
    }
}
