/*
 * Reshapes one row of the analog function table grid after its signal type combo box changes. The
 * handler ignores empty edits and reselections of the same entry, using previousIndexOfSignalType
 * as a per-row memory of the last accepted index. Choosing the "Unused" entry blanks and locks the
 * row; any other entry stores the type, rebuilds the sampling time and data type lists, sets up
 * columns 5 to 7 for one module, then sizes the range columns 8 and 9. The order matters: the data
 * type in column 4 must be filled before the range step and the final editability check, because
 * both read it.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

using System.Windows.Forms.DataVisualization.Charting;

using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonExceptions;
using WindLDR.UserControls;

using WindLDR.MessageHandler;

namespace WindLDR.DialogManager
{
    public partial class FC6AAnalogModuleConfigurationDialog : Form
    {
        /// <summary>
        /// Handles the signal type editor of a grid cell, so the sender is cast both to the grid
        /// combo edit control and to CustomComboBox; the row being edited comes from the editor
        /// cell, not from the grid's current selection.
        /// </summary>
        private void signalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToString of a null EditorValue yields an empty string, so a cleared or unset
            // editor falls out here and the row is left untouched.
            if ((((GridComboBoxExEditControl)sender).EditorCell != null) &&
                (string.IsNullOrEmpty(Convert.ToString(((GridComboBoxExEditControl)sender).EditorValue)) != true))
            {
                GridCell cell;
                GridRow gr = ((GridRow)((GridComboBoxExEditControl)sender).EditorCell.GridRow);
                int index = ((GridRow)((GridComboBoxExEditControl)sender).EditorCell.GridRow).RowIndex;
                int selectedIndex = ((GridComboBoxExEditControl)sender).SelectedIndex;
                // A SelectedIndex of -1 means nothing is chosen; the value becomes empty and the
                // -1 tests below keep that case from changing the row.
                string comboxSelectedValue = selectedIndex != -1 ? ((GridComboBoxExEditControl)sender).Items[selectedIndex].ToString() : string.Empty;
                // Work is done only for a real change. One case is a new index for this row, for
                // example previous 2 and selected 5. The other is an editor value whose text
                // differs from its formatted text. Picking index 2 again with matching texts does
                // nothing.
                if ((previousIndexOfSignalType[index] != selectedIndex && selectedIndex != -1)
                    || (Convert.ToString(((GridComboBoxExEditControl)sender).EditorValue) != ((GridComboBoxExEditControl)sender).EditorFormattedValue))
                {
                    if (Convert.ToInt32(((CustomComboBox)sender).SelectedIndex) != -1)
                    {
                        // "Unused" is compared against the localized resource text, so the match
                        // follows the current UI language rather than a fixed string.
                        if (((CustomComboBox)sender).SelectedItem.ToString().Equals(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")))
                        {
                            previousIndexOfSignalType[index] = selectedIndex;
                            // Columns from 1 up to Count - 3 are cleared. With 12 columns that is
                            // 1 to 9, leaving column 0 (the row name) and the last two columns as
                            // they are. Column 3 is skipped because it holds the signal type combo
                            // itself, which must stay usable to pick a type again.
                            for (int colindex = 1; colindex < functionTableGrid.Columns.Count - 2; colindex++)
                            {
                                if (colindex != 3)
                                {
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[colindex].Value = null;
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[colindex].CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[colindex].ReadOnly = true;
                                }
                            }
                        }
                        else
                        {
                            // The index is recorded before the rebuild, so a repeat event with the
                            // same index is skipped by the check above. Column 1 is seeded with 0
                            // when empty so the row has a value there once it is re-enabled.
                            previousIndexOfSignalType[index] = selectedIndex;
                            // The cell takes the chosen type before the sampling time list is
                            // rebuilt from it; during the edit it still holds the previous type.
                            ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[3].Value = comboxSelectedValue;
                            ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[1].Value = ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[1].Value == null ? 0 : ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[1].Value;
                            // For these four modules, rows whose name in column 0 starts with "AQ"
                            // get no sampling time: column 2 is blanked and locked. All other rows
                            // get the list rebuilt for column 2.
                            if (selectedModuleType == "FC6A-K2A1" || selectedModuleType == "FC6A-K4A1" || selectedModuleType == "FC6A-L06A1" || selectedModuleType =="FC6A-L03CN1")
                            {
                                if (((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[0].Value.ToString().StartsWith("AQ"))
                                {
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[2].Value = null;
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[2].CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[2].ReadOnly = true;
                                }
                                else
                                {
                                    AddItemsToSamplingTimeComboBox(selectedModuleType, gr.RowIndex, 2);
                                }
                            }
                            else
                            {
                                AddItemsToSamplingTimeComboBox(selectedModuleType, gr.RowIndex, 2);
                            }
                            // The data type list in column 4 is rebuilt for the new signal type.
                            // The entry left selected then becomes both the edit control's
                            // SelectedItem and the cell value, which the range calculation and the
                            // optional-range check later read.
                            FillDataTypeComboBox(comboxSelectedValue, gr.RowIndex, 4);
                            ((CustomComboBox)((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[4].EditControl).SelectedItem = ((DevComponents.DotNetBar.Controls.ComboBoxEx)((CustomComboBox)((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[4].EditControl)).Items[((CustomComboBox)((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[4].EditControl).SelectedIndex];
                            ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[4].Value = ((CustomComboBox)((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[4].EditControl).SelectedItem;
                            // Only FC6A-J8CU1 rows have their columns 5 to 7 reconfigured here;
                            // for other modules those cells keep their editors.
                            if (selectedModuleType == "FC6A-J8CU1")
                            {
                                // With NTC thermistor, column 5 becomes an integer input limited
                                // to 0..65535, and columns 6 and 7 are limited to -32768..32767.
                                // All three are reset to 0.
                                if (comboxSelectedValue == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor"))
                                {
                                    cell = ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[5];
                                    cell.EditorType = typeof(GridIntegerInputEditControl);
                                    intIntegerInputControlROMOBRow = (GridIntegerInputEditControl)cell.EditControl;
                                    // cell and intIntegerInputControlROMOBRow are out parameters,
                                    // so this call must assign both. The values set just before
                                    // are replaced by whatever it produces.
                                    SetFilterTOROBMinMaxValue(out cell, out intIntegerInputControlROMOBRow, gr.RowIndex, 5, 0, 65535);
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[5].Value = 0;
                                    cell = ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[6];
                                    cell.EditorType = typeof(GridIntegerInputEditControl);
                                    intIntegerInputControlROMOBRow = (GridIntegerInputEditControl)cell.EditControl;
                                    SetFilterTOROBMinMaxValue(out cell, out intIntegerInputControlROMOBRow, gr.RowIndex, 6, -32768, 32767);
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[6].Value = 0;
                                    cell = ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[7];
                                    cell.EditorType = typeof(GridIntegerInputEditControl);
                                    intIntegerInputControlROMOBRow = (GridIntegerInputEditControl)cell.EditControl;
                                    SetFilterTOROBMinMaxValue(out cell, out intIntegerInputControlROMOBRow, gr.RowIndex, 7, -32768, 32767);
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[7].Value = 0;
                                }
                                else
                                {
                                    // Any other J8CU1 signal type sends columns 5 to 7 through
                                    // SetNTC_R0BM0 instead of the integer limits.
                                    SetNTC_R0BM0(gr.RowIndex, 5);
                                    SetNTC_R0BM0(gr.RowIndex, 6);
                                    SetNTC_R0BM0(gr.RowIndex, 7);
                                }
                            }
                            // Records whether both range cells held values before their editors
                            // are replaced; only then are they reset to the new limits further
                            // down.
                            bool setRangeSpecified = true;
                            if ((((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[8].Value == null) ||
                                (((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[9].Value == null))
                            {
                                setRangeSpecified = false;
                            }
                            decimal maxRange = Convert.ToDecimal(((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[8].Value);
                            decimal minRange = Convert.ToDecimal(((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[9].Value);
                            // Each range cell gets a numeric up-down editor shown as a double
                            // input. That editor is stored in intInputControlMinRow1 before
                            // CalculateMinMaxValueRange runs.
                            cell = ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[8];
                            cell.EditorType = typeof(GridNumericUpDownEditControl);
                            cell.RenderType = typeof(GridDoubleInputEditControl);
                            intInputControlMinRow1 = (GridNumericUpDownEditControl)cell.EditControl;

                            // The same arguments are passed for cell 8 here and for cell 9 below.
                            // The only thing that differs between the two calls is which editor
                            // intInputControlMinRow1 holds.
                            CalculateMinMaxValueRange(comboxSelectedValue, ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[4].Value.ToString(),
                                                        gr.RowIndex);

                            cell = ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[9];
                            cell.EditorType = typeof(GridNumericUpDownEditControl);
                            cell.RenderType = typeof(GridDoubleInputEditControl);
                            intInputControlMinRow1 = (GridNumericUpDownEditControl)cell.EditControl;
                            CalculateMinMaxValueRange(comboxSelectedValue, ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[4].Value.ToString(),
                                                        gr.RowIndex);


                            // When both range cells were filled, cell 9 takes its editor's Maximum
                            // and cell 8 takes its editor's Minimum, so the row starts at the full
                            // span for the new type. If either was empty, both cells keep their
                            // current values.
                            if (setRangeSpecified)
                            {
                                cell = ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[9];
                                intInputControlMinRow1 = (GridNumericUpDownEditControl)cell.EditControl;
                                ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[9].Value = intInputControlMinRow1.Maximum;

                                cell = ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[8];
                                intInputControlMinRow1 = (GridNumericUpDownEditControl)cell.EditControl;
                                ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[8].Value = intInputControlMinRow1.Minimum;

                            }
                            // Re-enables the same column span the "Unused" branch locked, again
                            // sparing column 3 and the last two columns, so a row returning from
                            // "Unused" becomes editable.
                            for (int colIndex = 1; colIndex < functionTableGrid.Columns.Count - 2; colIndex++)
                            {

                                if (colIndex != 3)
                                {
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[colIndex].CellStyles.Default.Background.Color1 = System.Drawing.Color.White;
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[colIndex].ReadOnly = false;
                                }

                                // These calls run on every pass through the loop. The ones made in
                                // or after the pass for column 7 come after columns 5 to 7 were
                                // turned white and editable, so the settings from SetNTC_R0BM0 are
                                // applied last.
                                if ((selectedModuleType == "FC6A-J8CU1") && (comboxSelectedValue != xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor")))
                                {
                                    SetNTC_R0BM0(gr.RowIndex, 5);
                                    SetNTC_R0BM0(gr.RowIndex, 6);
                                    SetNTC_R0BM0(gr.RowIndex, 7);
                                }
                            }

                            // The loop has just unlocked columns 1 and 2, so "AQ" rows of these
                            // modules are blanked and locked again, including column 1, which was
                            // seeded with 0 above.
                            if (selectedModuleType == "FC6A-K2A1" || selectedModuleType == "FC6A-K4A1" || selectedModuleType == "FC6A-L06A1" || selectedModuleType =="FC6A-L03CN1")
                            {
                                if (((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[0].Value.ToString().StartsWith("AQ"))
                                {
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[1].Value = null;
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[1].CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[1].ReadOnly = true;
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[2].Value = null;
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[2].CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
                                    ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[2].ReadOnly = true;
                                }
                            }
                            // Range columns 8 and 9 are editable only for the three localized
                            // "Optional range" data types. Every other data type leaves them grey
                            // and read-only with the values set above.
                            string value = ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[4].Value.ToString();
                            if (value != XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range") &&
                                value != XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE_1", "Optional range (12bit)") &&
                                value != XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE_16BIT", "Optional range (16bit)"))
                            {
                                ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[8].CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
                                ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[8].ReadOnly = true;
                                ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[9].CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
                                ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[9].ReadOnly = true;
                            }
                            else
                            {
                                ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[8].CellStyles.Default.Background.Color1 = System.Drawing.Color.White;
                                ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[8].ReadOnly = false;
                                ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[9].CellStyles.Default.Background.Color1 = System.Drawing.Color.White;
                                ((GridRow)functionTableGrid.Rows[gr.RowIndex]).Cells[9].ReadOnly = false;

                            }
                        }

                    }
                }
            }
        }
    }
}
