using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This Class is responsible for adding designated
    /// controls into the available function page for
    /// the analog module
    /// </summary>
    public partial class FC6AAnalogModuleConfigurationDialog : Form
    {
        #region Private Methods

        /// <summary>
        /// This method initializes Parameter Settings Grid based on optional module type.
        /// </summary>
        private void InitializeParameteSettingGrid()
        {
            //Sets header text of each column in the Function Grid table 
            functionTableGrid.Columns[0].HeaderText = xmlResourceManager.GetMLString("CHANNEL_0", "Channel");
            // Every column is fixed width. The table width comes from AdjustSizeForFunctionTable,
            // not from the user.
            functionTableGrid.Columns[0].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            functionTableGrid.Columns[1].HeaderText = xmlResourceManager.GetMLString("FILTER_0", "Filter (ms)");
            functionTableGrid.Columns[1].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            functionTableGrid.Columns[2].HeaderText = xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SAMPLING_TIME_0", "Sampling Time");
            functionTableGrid.Columns[2].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            functionTableGrid.Columns[3].HeaderText = xmlResourceManager.GetMLString("SIGNAL_TYPE_0", "Signal Type");
            functionTableGrid.Columns[3].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            functionTableGrid.Columns[4].HeaderText = xmlResourceManager.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
            functionTableGrid.Columns[4].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            // R0, T0 and B are symbols, so they are not localized.
            functionTableGrid.Columns[5].HeaderText = "R0";
            functionTableGrid.Columns[5].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            functionTableGrid.Columns[6].HeaderText = "T0";
            functionTableGrid.Columns[6].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            functionTableGrid.Columns[7].HeaderText = "B";
            functionTableGrid.Columns[7].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            functionTableGrid.Columns[8].HeaderText = xmlResourceManager.GetMLString("MIN_0", "Min.");
            functionTableGrid.Columns[8].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            functionTableGrid.Columns[9].HeaderText = xmlResourceManager.GetMLString("MAX_0", "Max.");
            functionTableGrid.Columns[9].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            functionTableGrid.Columns[10].HeaderText = xmlResourceManager.GetMLString("DATA_0", "Data");
            functionTableGrid.Columns[10].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            functionTableGrid.Columns[11].HeaderText = xmlResourceManager.GetMLString("FORCE_GRID_STATUS", "Status");
            functionTableGrid.Columns[11].ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;

            // The grid rows must already exist. There must be at least noOfInputChannels +
            // noOfOutputChannels of them, or the indexing below throws.
            noOfInputChannels = FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(selectedModuleType);
            noOfOutputChannels = FC6AAnalogIOModule.GetNoOfOutputChannelsForCurrentModule(selectedModuleType);

            //Add Rows
            for (int count = 0; count < noOfInputChannels; count++)
            {
                ((GridRow)functionTableGrid.Rows[count]).Cells[0].Value = string.Format("AI{0}", count);
            }

            // Output rows come straight after the input rows. For example, with 4 inputs and 2
            // outputs, AQ0 and AQ1 go in rows 4 and 5.
            int outputChannelCount = noOfInputChannels;

            for (int count = 0; count < noOfOutputChannels; count++)
            {
                ((GridRow)functionTableGrid.Rows[outputChannelCount]).Cells[0].Value = string.Format("AQ{0}", count);
                outputChannelCount++;
            }

            //Adjust the rows maintaining the max number
            noOfRows = noOfInputChannels + noOfOutputChannels;

            //Add Each Of it to Function Table Grid
            noOfColumn++;
            // noOfColumn and numOfVisibleInFuncTable are raised once per column group that is
            // filled. AdjustSizeForFunctionTable uses them to size the table.
            numOfVisibleInFuncTable++;

            for (int count = 0; count < noOfRows; count++)
            {
                // AI and AQ rows are told apart only by the "AQ" prefix written into column 0
                // above. Renaming that prefix would make output rows take the filter editor.
                if (((GridRow)functionTableGrid.Rows[count]).Cells[0].Value.ToString().StartsWith("AQ"))
                {
                    //Clear the contents of filter cell in AQ Rows.
                    ((GridRow)functionTableGrid.Rows[count]).Cells[1].Value = null;
                    ((GridRow)functionTableGrid.Rows[count]).Cells[1].CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
                    ((GridRow)functionTableGrid.Rows[count]).Cells[1].ReadOnly = true;

                    //Clear the contents of sampling time cell in AQ Rows.
                    ((GridRow)functionTableGrid.Rows[count]).Cells[2].Value = null;
                    ((GridRow)functionTableGrid.Rows[count]).Cells[2].CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
                    ((GridRow)functionTableGrid.Rows[count]).Cells[2].ReadOnly = true;
                }
                else
                {
                    // Modify the min and max settings for filter column.
                    SetFilterTOROBMinMaxValue(out DevComponents.DotNetBar.SuperGrid.GridCell cell_FilterTOROB, out DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl integerInputControl_Filter_TOROB, count, 1, 0, 50000);

                    ((GridRow)functionTableGrid.Rows[count]).Cells[1].Value = 0;
                    // Filter cells accept 0 to 50000 and step by 50. The LostFocus handler is
                    // added on each call, with no matching removal.
                    integerInputControl_Filter_TOROB.Increment = 50;
                    integerInputControl_Filter_TOROB.LostFocus += integerInputControl_LostFocus;
                }
            }
            numOfVisibleInFuncTable++;
            noOfColumn++;

            for (int count = 0; count < noOfRows; count++)
            {
                // The selection is set three ways here: by index, by item, and by cell Value. The
                // grid only shows what is in Cells[3].Value, so the SelectedIndex and SelectedItem
                // changes alone do not update the displayed cell.
                AddItemsToSignalTypeComboBox(selectedModuleType, count, 3);
                (((GridRow)functionTableGrid.Rows[count]).Cells[3].EditControl as CustomComboBox).SelectedIndex = 0;
                (((GridRow)functionTableGrid.Rows[count]).Cells[3].EditControl as ComboBox).SelectedItem = (((GridRow)functionTableGrid.Rows[count]).Cells[3].EditControl as DevComponents.DotNetBar.Controls.ComboBoxEx).Items[(((GridRow)functionTableGrid.Rows[count]).Cells[3].EditControl as CustomComboBox).SelectedIndex];
                ((GridRow)functionTableGrid.Rows[count]).Cells[3].Value = (((GridRow)functionTableGrid.Rows[count]).Cells[3].EditControl as ComboBox).SelectedItem;       //This is a work around for setting the sugrid value

                //Store Indices for Signal Type.
                previousIndexOfSignalType[count] = (((GridRow)functionTableGrid.Rows[count]).Cells[3].EditControl as CustomComboBox).SelectedIndex;
                (((GridRow)functionTableGrid.Rows[count]).Cells[3].EditControl as ComboBox).SelectedIndexChanged -= signalType_SelectedIndexChanged;
                (((GridRow)functionTableGrid.Rows[count]).Cells[3].EditControl as ComboBox).SelectedIndexChanged += signalType_SelectedIndexChanged;
            }
            numOfVisibleInFuncTable++;
            noOfColumn++;

            for (int count = 0; count < noOfRows; count++)
            {
                // On these four modules, AQ rows also have no sampling time. On other modules,
                // every row gets the sampling time list, including the AQ rows that the filter
                // pass locked.
                if ((selectedModuleType == "FC6A-K2A1") || (selectedModuleType == "FC6A-K4A1") ||
                    (selectedModuleType == "FC6A-L06A1") || (selectedModuleType == "FC6A-L03CN1"))
                {
                    if (((GridRow)functionTableGrid.Rows[count]).Cells[0].Value.ToString().StartsWith("AQ"))
                    {
                        //Clear the contents of sampling time cell in AQ Rows.
                        ((GridRow)functionTableGrid.Rows[count]).Cells[2].Value = null;
                        ((GridRow)functionTableGrid.Rows[count]).Cells[2].CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
                        ((GridRow)functionTableGrid.Rows[count]).Cells[2].ReadOnly = true;
                    }
                    else
                    {
                        AddItemsToSamplingTimeComboBox(selectedModuleType, count, 2);
                    }
                }
                else
                {
                    AddItemsToSamplingTimeComboBox(selectedModuleType, count, 2);
                }
            }
            numOfVisibleInFuncTable++;
            noOfColumn++;

            //Set the NTC-BM settings for FC6A-J8CU1.
            if (selectedModuleType == "FC6A-J8CU1")
            {
                for (int count = 0; count < noOfRows; count++)
                {
                    // The thermistor check compares against the localized display text, not an
                    // index. It only matches while the combo box items come from the same resource
                    // string.
                    if (((GridRow)functionTableGrid.Rows[count]).Cells[3].Value.ToString().Equals(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor")))
                    {
                        //Set the NTC-BM0 min, max and data column.
                        SetFilterTOROBMinMaxValue(out DevComponents.DotNetBar.SuperGrid.GridCell cell_NTC_BM0, out DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl integerControl_NTCBM0, count, 5, 0, 65535);
                        ((GridRow)functionTableGrid.Rows[count]).Cells[1].Value = 0;
                        integerControl_NTCBM0.Increment = 1;

                    }
                    else
                    {
                        SetNTC_R0BM0(count, 5);
                    }
                }
                // The R0 column counts only when it is shown.
                numOfVisibleInFuncTable++;
                noOfColumn++;
            }
            else
            {
                // R0 is shown only for FC6A-J8CU1. Hiding the column keeps its cells in place, so
                // the column indices stay fixed.
                functionTableGrid.Columns[5].Visible = false;
            }

            if (selectedModuleType == "FC6A-J8CU1")
            {
                for (int count = 0; count < noOfRows; count++)
                {
                    if (((GridRow)functionTableGrid.Rows[count]).Cells[3].Value.ToString().Equals(xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor")))
                    {
                        //Set the NTC-BM1 min, max and data column.
                        SetFilterTOROBMinMaxValue(out DevComponents.DotNetBar.SuperGrid.GridCell cell_NTC_BM1, out DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl integerControl_NTCBM1, count, 6, -32768, 32767);
                        integerControl_NTCBM1.Increment = 1;

                        //Set the NTC-BM2 min, max and data column.
                        SetFilterTOROBMinMaxValue(out DevComponents.DotNetBar.SuperGrid.GridCell cell_NTCBM2, out DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl integerControl_NTCBM2, count, 7, -32768, 32767);
                        ((GridRow)functionTableGrid.Rows[count]).Cells[6].Value = 0;
                        ((GridRow)functionTableGrid.Rows[count]).Cells[7].Value = 0;
                        integerControl_NTCBM2.Increment = 1;
                    }
                    else
                    {
                        SetNTC_R0BM0(count, 6);
                        SetNTC_R0BM0(count, 7);
                    }
                }
                // T0 and B are shown and hidden together, yet they add only one step to the
                // counters.
                numOfVisibleInFuncTable++;
                noOfColumn++;
            }
            else
            {
                // T0 and B follow the same rule as R0, and the column indices still stay fixed.
                functionTableGrid.Columns[6].Visible = false;
                functionTableGrid.Columns[7].Visible = false;
            }

            //Calculate the Min,Max and Data format for each signal type
            for (int count = 0; count < noOfRows; count++)
            {
                // This reads Cells[4].Value before the data format combo box is filled further
                // down, so it depends on column 4 already holding a non-null value at this point.
                // The signal type in Cells[3] is non-null because it was set earlier in this
                // method.
                CalculateMinMaxValueRange(((GridRow)functionTableGrid.Rows[count]).Cells[3].Value.ToString(), ((GridRow)functionTableGrid.Rows[count]).Cells[4].Value.ToString(), count);
            }
            numOfVisibleInFuncTable++;
            noOfColumn++;

            // Every row's data register starts at D8176 and stays read-only, so the user cannot
            // type in it.
            for (int count = 0; count < noOfRows; count++)
            {
                ((GridRow)functionTableGrid.Rows[count]).Cells[10].Value = "D8176";	//Set to D8176 by default.
                ((GridRow)functionTableGrid.Rows[count]).Cells[10].ReadOnly = true;
            }
            numOfVisibleInFuncTable++;
            // Two steps are added here, for the data column and for the status column, which takes
            // no setup.
            numOfVisibleInFuncTable++;
            noOfColumn++;
            noOfColumn++;

			//Fill Data Format ComboBox
			for (int count = 0; count < noOfRows; count++)
            {
                string signalType = ((GridRow)functionTableGrid.Rows[count]).Cells[3].Value.ToString();
				// The data format list depends on the signal type, so it is filled only after
				// every row's signal type has been fixed.
				FillDataTypeComboBox(signalType, count, 4);		//Fill the datatype combo box with contents.
                // Added to handle color changes
                (((GridRow)functionTableGrid.Rows[count]).Cells[4].EditControl as ComboBox).SelectionChangeCommitted -= dataType_SelectedIndexChanged;
                (((GridRow)functionTableGrid.Rows[count]).Cells[4].EditControl as ComboBox).SelectionChangeCommitted += dataType_SelectedIndexChanged;
                //Store Indices for Data Type.
                previousIndexOfDataType[count] = (((GridRow)functionTableGrid.Rows[count]).Cells[4].EditControl as CustomComboBox).SelectedIndex;
            }
            numOfVisibleInFuncTable++;
            noOfColumn++;

            //Paint the Background of the Empty Cells
            int p = 0;
            // Only rows 0 to 7 are handled, so the grid must hold at least 8 rows, even when a
            // module has fewer channels. Rows at or past noOfRows get fresh, locked, grey cells in
            // columns 0 to 11. Rows below it have the cells in columns 1 up to Columns.Count - 3
            // that are not locked set white and editable.
            for (int ctr = 0; ctr < 8; ctr++)
            {
                //to check if the row has value
                if (noOfRows > ctr)
                {
                    //this is to initialize each cell as editable
                    for (int j = 1; j < functionTableGrid.Columns.Count - 2; j++)
                    {
                        // Column 3 (signal type) is skipped so its combo box and style stay as set
                        // above. Cells that the earlier passes locked (the AQ filter and sampling
                        // cells and the non-NTC thermistor cells) are also skipped, so they stay locked.
                        if (j != 3 && !((GridRow)functionTableGrid.Rows[ctr]).Cells[j].ReadOnly)
                        {
                            ((GridRow)functionTableGrid.Rows[ctr]).Cells[j].CellStyles.Default.Background.Color1 = System.Drawing.Color.White;
                            ((GridRow)functionTableGrid.Rows[ctr]).Cells[j].ReadOnly = false; //to set column editable
                        }
                    }
                }
                else //if not
                {
                    //to set cell to blank or empty
                    for (p = 0; p <= 11; p++)
                    {
                        ((GridRow)functionTableGrid.Rows[ctr]).Cells[p] = new DevComponents.DotNetBar.SuperGrid.GridCell();
                        ((GridRow)functionTableGrid.Rows[ctr]).Cells[p].CellStyles.Default.Background.Color1 = SystemColors.Control;
                        ((GridRow)functionTableGrid.Rows[ctr]).Cells[p].ReadOnly = true;
                    }
                }
            }

            //Adjusts the width of the table according to the column count
            AdjustSizeForFunctionTable();

            //Set the Min and Max settings for Binary Signals.
            SetBinaryDataRange(selectedModuleType, 1);		//To start with only No of Input Channels.
        }

        #endregion
    }
}
