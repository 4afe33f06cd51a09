/*
 * Decodes the analog module's raw setting bytes in analogModuleSettings into the dialog's grid and
 * check boxes. Each row's channel bytes give its sampling selection, signal type and data type,
 * and two six-byte blocks per row give the scaling, sampling and offset values for columns 1 to 9.
 * The combo boxes are filled through the dialog's helper methods using the decoded signal type. A
 * second pass then greys out and locks cells for unused channels, for AQ rows of some modules and
 * for fixed-range data types. Finally the FC4A compatible mode is read from the same bytes, which
 * for FC4A-K1A1 changes the row count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar.SuperGrid;
using Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager
{
    public partial class FC6AAnalogModuleConfigurationDialog : Form
    {
        #region Private Methods

        /// <summary>
        /// Function that converts the Analog module data into the dialog box datagridview columns.
        /// </summary>
        private void ConvertDataToDialog()
        {
            //Set DR start address value in editor.
            this.SetDRColumnData();

            //Setting ROM/ROD write function invert definition data
            if ((this.analogModuleSettings[5] & 0x80) != 0)
            {
                this.chkInvertWithQuery.Checked = true;
                // The relay column takes whatever text the relay box already holds; the box itself
                // is left unchanged in this branch.
                this.SetControlRelayColumnData(this.txtRelayForWriteParameter.Text);
            }
            else
            {
                this.chkInvertWithQuery.Checked = false;

                //Internal relay assignment : Set default value here.
                this.SetInternalRelayVisible(false);
                // With bit 7 of byte 5 clear, the relay column and the text box are both emptied
                // so no earlier relay text carries over.
                this.SetControlRelayColumnData(string.Empty);
                this.txtRelayForWriteParameter.Text = string.Empty;
            }

            // Layout per row k: two channel bytes at 6 + 2k, a six-byte block at 22 + 6k and
            // another six-byte block at 70 + 6k; for row 2 these are bytes 10-11, 34-39 and 82-87.
            int dataStartOffset = 6;
            int scalingA1StartOffset = 22;
            int scalingA2StartOffset = 70;
            Constant.FC4ACompatibleModuleType fc4aCompatibleModuleType;
            for (int k = 0; k < this.noOfRows; k++)
            {
                // The first channel byte gives the sampling selection: 64 maps to 0 and any other
                // value to 1, except 0, which the check below forces back to 0.
                int samplingSelectionValue =
                  ((this.analogModuleSettings[dataStartOffset + k * 2] == 64) ? 0 : 1);

                if (this.analogModuleSettings[dataStartOffset + k * 2] == 0)
                {
                    samplingSelectionValue = 0;
                }

                // The second channel byte packs the signal type code in bits 0-4 and the data type
                // code in bits 5-6; for 0x45 the signal code is 5 and the data type code is (0x45
                // & 96) >> 5 = 2, decoded together with the signal type text.
                string signalType =
                  SetSignalTypeFromFASData((this.analogModuleSettings[dataStartOffset + k * 2 + 1] &
                                           31));

                string dataType =
                  SetDataTypeFromFASData((this.analogModuleSettings[dataStartOffset + k * 2 + 1] &
                                         96) >> 5, signalType);

                byte[] data = new byte[2];
                data[0] = this.analogModuleSettings[scalingA1StartOffset + k * 6];
                data[1] = this.analogModuleSettings[scalingA1StartOffset + k * 6 + 1];
                // A1 is the first two bytes of the block read as a signed 16-bit value in
                // BitConverter's host byte order.
                int scalingA1Value = BitConverter.ToInt16(data, 0);

                data = new byte[4];
                int scalingD1Value = 0;
                string strOption8Item = this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
                string strOption12Item = this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
                // For Fahrenheit with Type B or Type C, and for the binary data types, D1 is
                // zero-extended into four bytes so it reads 0 to 65535; otherwise it is signed, so
                // bytes FF FF give 65535 here but -1 in the else branch.
                if ((dataType == this.strFahrenheitdataType) &&
                    (signalType == strOption8Item || signalType == strOption12Item) || (dataType == this.strbinarydataType
                    || dataType == this.strbinarydata12BitType || dataType == this.strbinarydata16BitType))
                {
                    data[0] = this.analogModuleSettings[scalingA1StartOffset + k * 6 + 2];
                    data[1] = this.analogModuleSettings[scalingA1StartOffset + k * 6 + 3];
                    data[2] = 0;
                    data[3] = 0;
                    scalingD1Value = BitConverter.ToInt32(data, 0);
                }
                else
                {
                    data[0] = this.analogModuleSettings[scalingA1StartOffset + k * 6 + 2];
                    data[1] = this.analogModuleSettings[scalingA1StartOffset + k * 6 + 3];
                    scalingD1Value = BitConverter.ToInt16(data, 0);
                }

                //Customization for FC6A-J8CU1
                if (selectedModuleType == "FC6A-J8CU1" &&
                    scalingA1Value == 1 &&
                    scalingD1Value == 4)//[D1 : 0.4;A1 : 0.1]
                {
                    // For this module a stored pair of A1 = 1 and D1 = 4 is shown as 100 and 10000
                    // instead.
                    scalingA1Value = 100;
                    scalingD1Value = 10000;
                }

                data[0] = this.analogModuleSettings[scalingA1StartOffset + k * 6 + 4];
                data[1] = this.analogModuleSettings[scalingA1StartOffset + k * 6 + 5];
                data[2] = 0;
                data[3] = 0;
                // Bytes 4-5 of the first block are read unsigned and multiplied by 50 for column
                // 1; bytes 0A 00 give 10 * 50 = 500.
                int sampliingA2Value = BitConverter.ToInt32(data, 0) * 50;

                data[0] = this.analogModuleSettings[scalingA2StartOffset + k * 6];
                data[1] = this.analogModuleSettings[scalingA2StartOffset + k * 6 + 1];
                data[2] = 0;
                data[3] = 0;
                // The second block holds A2 read unsigned (0 to 65535), then D2 and the offset
                // read signed; ToInt16 reads only the first two bytes of the four-byte buffer.
                int scalingA2Value = BitConverter.ToInt32(data, 0);

                data[0] = this.analogModuleSettings[scalingA2StartOffset + k * 6 + 2];
                data[1] = this.analogModuleSettings[scalingA2StartOffset + k * 6 + 3];
                data[2] = 0;
                data[3] = 0;
                int scalingD2Value = BitConverter.ToInt16(data, 0);

                data[0] = this.analogModuleSettings[scalingA2StartOffset + k * 6 + 4];
                data[1] = this.analogModuleSettings[scalingA2StartOffset + k * 6 + 5];
                data[2] = 0;
                data[3] = 0;
                int offsetValue = BitConverter.ToInt16(data, 0);

                DevComponents.DotNetBar.SuperGrid.GridRow cellRow = (DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[k];
                // Column 1 is written only for rows whose first cell does not start with AQ.
                if (!((GridRow)functionTableGrid.Rows[cellRow.RowIndex]).Cells[0].Value.ToString().StartsWith("AQ"))
                {
                    if (selectedModuleType != "FC6A-K2A1" && selectedModuleType != "FC6A-K4A1" && selectedModuleType != "FC6A-L06A1" && selectedModuleType != "FC6A-L03CN1")
                    {
                        cellRow.Cells[1].Value = sampliingA2Value;
                    }
                    else
                    {
                        cellRow.Cells[1].Value = sampliingA2Value;
                    }
                }

                ((CustomComboBox)cellRow.Cells[3].EditControl).SelectedItem = signalType;
                // The signal type is applied before the combo is filled and again after the fill
                // call, so the cell value and the combo selection both end up on the decoded
                // signal type.
                cellRow.Cells[3].Value = ((CustomComboBox)cellRow.Cells[3].EditControl).SelectedItem;
                this.AddItemsToSignalTypeComboBox(this.selectedModuleType, cellRow.Index, 3);
                cellRow.Cells[3].Value = signalType;
                ((CustomComboBox)cellRow.Cells[3].EditControl).SelectedItem = signalType;

                // Keeps the signal type combo index the row starts with, stored by grid row index.
                this.previousIndexOfSignalType[cellRow.Index] = ((CustomComboBox)cellRow.Cells[3].EditControl).SelectedIndex;

                if (!((GridRow)functionTableGrid.Rows[cellRow.RowIndex]).Cells[0].Value.ToString().StartsWith("AQ"))
                {
                    if (selectedModuleType != "FC6A-K2A1" && selectedModuleType != "FC6A-K4A1" && selectedModuleType != "FC6A-L06A1" && selectedModuleType != "FC6A-L03CN1")
                    {
                        // The sampling time items are added before SetInputSamplingSelectionValue,
                        // which receives the decoded selection value and signal type for this row.
                        this.AddItemsToSamplingTimeComboBox(this.selectedModuleType, cellRow.RowIndex, 2);
                        this.SetInputSamplingSelectionValue(samplingSelectionValue, cellRow, signalType);
                    }
                    else
                    {
                        this.AddItemsToSamplingTimeComboBox(this.selectedModuleType, cellRow.RowIndex, 2);
                        this.SetInputSamplingSelectionValue(samplingSelectionValue, cellRow, signalType);
                    }
                }

                ((CustomComboBox)cellRow.Cells[4].EditControl).SelectedItem = dataType;
                cellRow.Cells[4].Value = ((CustomComboBox)cellRow.Cells[4].EditControl).SelectedItem;
                // Same pattern as the signal type: the data type combo is filled according to the
                // signal type, then the decoded data type is applied again.
                this.FillDataTypeComboBox(signalType, cellRow.Index, 4);
                cellRow.Cells[4].Value = dataType;
                ((CustomComboBox)cellRow.Cells[4].EditControl).SelectedItem = dataType;
                this.previousIndexOfDataType[k] = ((CustomComboBox)cellRow.Cells[4].EditControl).SelectedIndex;

                DevComponents.DotNetBar.SuperGrid.GridCell tempCell = cellRow.Cells[5];
                // Columns 5 to 7 get integer editors whose limits are set through
                // SetFilterTOROBMinMaxValue: 0 to 65535 for A2 in column 5, matching its unsigned
                // read, and -32768 to 32767 for the signed offset and D2 in columns 6 and 7.
                tempCell.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl);

                this.intIntegerInputControlROMOBRow = (DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)(tempCell.EditControl);
                this.SetFilterTOROBMinMaxValue(out tempCell, out intIntegerInputControlROMOBRow, cellRow.RowIndex, 5,
                                                     0, 65535);
                cellRow.Cells[5].Value = scalingA2Value;

                tempCell = cellRow.Cells[6];
                tempCell.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl);

                this.intIntegerInputControlROMOBRow = (DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)(tempCell.EditControl);
                this.SetFilterTOROBMinMaxValue(out tempCell, out intIntegerInputControlROMOBRow, cellRow.RowIndex, 6,
                                                     -32768, 32767);
                cellRow.Cells[6].Value = offsetValue;

                tempCell = cellRow.Cells[7];
                tempCell.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl);
                // Column 7 is also drawn with the integer control, not only edited with it.
                tempCell.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl);

                this.intIntegerInputControlROMOBRow = (DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl)(tempCell.EditControl);

                this.SetFilterTOROBMinMaxValue(out tempCell, out intIntegerInputControlROMOBRow, cellRow.RowIndex, 7,
                                                     -32768, 32767);
                cellRow.Cells[7].Value = scalingD2Value;

                // The range is computed from the cell values just set in columns 3 and 4, so it
                // follows the decoded signal and data types.
                CalculateMinMaxValueRange(cellRow.Cells[3].Value.ToString(),
                    cellRow.Cells[4].Value.ToString(), cellRow.RowIndex);

                //Set scalingD1 and scalingA1 values after calculating min. and max. values for the selected signal type and data type.
                cellRow.Cells[8].Value = ((dataType == this.strFahrenheitdataType || dataType == this.strCelsiusdataType)
                                         ? Convert.ToDecimal((scalingA1Value) * 0.1) : scalingA1Value);
                // For Celsius or Fahrenheit the stored A1 and D1 are tenths, so a raw 250 shows as
                // 25 and a raw -55 as -5.5; all other data types show the raw integers.
                cellRow.Cells[9].Value = ((dataType == this.strFahrenheitdataType || dataType == this.strCelsiusdataType)
                        ? Convert.ToDecimal((scalingD1Value) * 0.1) : scalingD1Value);
            }

            // This pass runs after every row has been filled, so the combo selections it reads are
            // the decoded ones.
            for (int analogRowIndex = 0; analogRowIndex < noOfRows; analogRowIndex++)
            {
                //Clear Cell value when selected signal type is unused.
                if (((CustomComboBox)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.
                               Rows[analogRowIndex]).Cells[3].
                               EditControl).SelectedItem.ToString().Equals(xmlResourceManager.GetMLString(
                               "SIGNAL_TYPE_ITEM_17", "Unused")))
                {
                    // For an unused row, columns 1 up to Columns.Count - 3 are cleared, greyed and
                    // made read-only, except column 3, which keeps the Unused selection; column 0
                    // and the last two columns are left as they are.
                    for (int columnIndex = 1; columnIndex < functionTableGrid.Columns.Count - 2; columnIndex++)
                    {
                        if (columnIndex != 3)
                        {
                            ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[columnIndex].Value = null;
                            ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[columnIndex].CellStyles.Default.Background.Color1 = SystemColors.Control;
                            ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[columnIndex].ReadOnly = true;
                        }
                    }
                }

                //FC6A-J8CU1 : handle columns 5 to 7 for signal types other than NTC thermistor.
                if (selectedModuleType == "FC6A-J8CU1")
                {
                    if (!((CustomComboBox)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.
                               Rows[analogRowIndex]).Cells[3].
                               EditControl).SelectedItem.ToString().Equals(xmlResourceManager.GetMLString(
                               "ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor")))
                    {
                        // For any signal type other than NTC Thermistor, SetNTC_R0BM0 is applied
                        // to columns 5, 6 and 7 of the row.
                        SetNTC_R0BM0(analogRowIndex, 5);
                        SetNTC_R0BM0(analogRowIndex, 6);
                        SetNTC_R0BM0(analogRowIndex, 7);
                    }
                }

                if (selectedModuleType == "FC6A-K2A1" || selectedModuleType == "FC6A-K4A1" || selectedModuleType == "FC6A-L06A1" || selectedModuleType == "FC6A-L03CN1")
                {
                    // On these four modules, AQ rows have columns 1 and 2 cleared, greyed and
                    // locked; the first loop already skipped writing column 1 for them.
                    if (((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[0].Value.ToString().StartsWith("AQ"))
                    {
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[1].Value = null;
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[1].CellStyles.Default.Background.Color1 = SystemColors.Control;
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[1].ReadOnly = true;
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[2].Value = null;
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[2].CellStyles.Default.Background.Color1 = SystemColors.Control;
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[2].ReadOnly = true;
                    }
                }

                if (!((CustomComboBox)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.
                               Rows[analogRowIndex]).Cells[3].
                               EditControl).SelectedItem.ToString().Equals(xmlResourceManager.GetMLString(
                               "SIGNAL_TYPE_ITEM_17", "Unused")))
                {
                    string dataType = ((GridRow)functionTableGrid.
                       Rows[analogRowIndex]).Cells[4].Value.ToString();
                    // Columns 8 and 9 become white and editable only for the three optional range
                    // data types; every other data type greys and locks them. Unused rows skip
                    // this block because they were handled above.
                    if (!(dataType == XMLResourceManager.Default.GetMLString(
                                                                         "IDS_ANST_OPTIONAL_RANGE", "Optional range") ||
                        dataType == XMLResourceManager.Default.GetMLString(
                                                                       "IDS_ANST_OPTIONAL_RANGE_1", "Optional range (12bit)") ||
                        dataType == XMLResourceManager.Default.GetMLString(
                                                                    "IDS_ANST_OPTIONAL_RANGE_16BIT", "Optional range (16bit)")))
                    {
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[
                        8].CellStyles.Default.Background.Color1 = SystemColors.Control;
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[
                        8].ReadOnly = true;
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[
                        9].CellStyles.Default.Background.Color1 = SystemColors.Control;
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[
                        9].ReadOnly = true;
                    }
                    else
                    {
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[
                        8].CellStyles.Default.Background.Color1 = Color.White;
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[
                            8].ReadOnly = false;
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[
                        9].CellStyles.Default.Background.Color1 = Color.White;
                        ((GridRow)functionTableGrid.Rows[analogRowIndex]).Cells[
                            9].ReadOnly = false;
                    }
                }
            }

            //Set FC4A compatible mode.
            this.chkFC4ACompatibleMode.Checked =
                FAS_FC6A.GetFC4ACompatibleModuleType(this.analogModuleSettings, out fc4aCompatibleModuleType);

            // GetFC4ACompatibleModuleType sets the check box through its return value and fills
            // fc4aCompatibleModuleType, which is read only when the box is checked.
            if (this.chkFC4ACompatibleMode.Checked)
            {
                string strModuleType = string.Empty;
                switch (fc4aCompatibleModuleType)
                {
                    case Constant.FC4ACompatibleModuleType.FC4A_K1A1:
                        {
                            // FC4A-K1A1 has one output channel, so noOfRows is recomputed and grid
                            // row 1 is hidden; the loops above have already run with the earlier
                            // row count.
                            this.noOfOutputChannels = 1;
                            this.noOfRows = this.noOfInputChannels + this.noOfOutputChannels;
                            ((GridPanel)this.functionTableGrid).Rows[1].Visible = false;
                            strModuleType = "FC4A-K1A1";
                            break;
                        }
                    case Constant.FC4ACompatibleModuleType.FC4A_K2C1:
                        strModuleType = "FC4A-K2C1";
                        break;
                    case Constant.FC4ACompatibleModuleType.FC4A_L03A1:
                        strModuleType = "FC4A-L03A1";
                        break;
                    case Constant.FC4ACompatibleModuleType.FC4A_L03AP1:
                        strModuleType = "FC4A-L03AP1";
                        break;
                }

                // If no case matched, strModuleType stays empty; the combo selection changes only
                // when the combo lists the name.
                if (this.cmbFC4ACompatibleMode.Items.Contains(strModuleType))
                {
                    this.cmbFC4ACompatibleMode.SelectedItem = strModuleType;
                }
            }
        }
        #endregion Private Methods
    }
}
