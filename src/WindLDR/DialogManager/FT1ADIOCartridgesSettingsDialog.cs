/*
 * Shows one grid row of input filter times for a digital I/O cartridge and writes the chosen times
 * back into the caller's settings array. The constructor builds the row and its combo lists. Load
 * fills the cells from the array bytes starting at offset 3, and OK parses the cells back into
 * those same bytes before closing with OK. Byte 0 of the array selects the layout: when it is 11,
 * only the first two filter columns are editable and bytes 3 and 4 are used; otherwise all four
 * columns map to bytes 3 through 6. Mouse, key and editing-control handlers keep the current cell
 * off the label column and, for the byte-0-equals-11 layout, off the blanked columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Summary description for FT1ADIOCartridgesSettingsDialog.
    /// </summary>
    public partial class FT1ADIOCartridgesSettingsDialog : Form
    {
        #region Constructor

        /// <summary>
        /// FT1ADIOCartridgesSettingsDialog constructor
        /// </summary>
        public FT1ADIOCartridgesSettingsDialog(string cartridgeType, int cartridgeNo, byte[] arrCartridgeSettings)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs before InitializeInputFilters, so the formatted title and type label written
            // there replace any text this call puts on those controls.
            MultiLanguage.Default.UpdateStrings(this);

            // Setup the first row of the DigitalInputParameter.
            this.arrDigitalCartridgeSettings = arrCartridgeSettings;
            // The settings field holds the caller's own array reference, not a copy, so
            // GetParametersFromInputFilters changes the caller's array in place.
            this.argCartridgeType = cartridgeType;
            this.argCartridgeNo = cartridgeNo;
            // InitializeInputFilters reads byte 0 of the array and the cartridge number, so all
            // three fields must be assigned before this call.
            InitializeInputFilters();
        }

        #endregion Constructor

        #region Properties
        /// <summary>
        /// Gets the Digital Settings
        /// </summary>
        public byte[] DigitalCartridgeSettings
        {
            get
            {
                // Returns the same array passed to the constructor. After OK its filter bytes hold
                // the chosen values; after Cancel nothing has been written to it.
                return this.arrDigitalCartridgeSettings;
            }
        }
        #endregion Properties

        #region Event Handlers
        private void FT1ADIOCartridgesSettingsDialog_Load(object sender, System.EventArgs e)
        {
            // Runs after the constructor has added the row and combo items, so the values read
            // from the array here replace the default value set there.
            SetParametersToInputFilters();
        }

        #endregion Event Handlers

        #region Button Event Handlers

        /// <summary>
        /// OK Button event handler
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The selected times are copied into the array before the result is set, so a caller
            // reading DigitalCartridgeSettings after OK sees the new bytes.
            GetParametersFromInputFilters();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion Button Event Handlers

        #region Private Parameter Setting Methods

        /// <summary>
        /// Setup the parameter to be set in Dialog 
        /// </summary>
        private void InitializeInputFilters()
        {
            // The title resource string is used as a format string with the cartridge number as
            // its first argument.
            this.Text = string.Format(xmlResourceManager.GetMLString("DIGITAL_IO_CARTRIDGE_COMFIGURATION_DIALOG_TITLE_0"), this.argCartridgeNo);

            lblCartridgeName.Text = string.Format(xmlResourceManager.GetMLString("DIGITAL_IO_CARTRIDGE_COMFIGURATION_DIALOG_TYPE_0"), this.argCartridgeType);

            // Fourteen entries, 0 and 3 through 15, which matches the designer's MaxDropDownItems
            // of 14, so the whole list shows without scrolling. These must be the same strings
            // SetParametersToInputFilters assigns, because a combo cell's value has to be one of
            // its items.
            string[] inputFilterTimes ={ 
  			                             xmlResourceManager.GetMLString("IDS_0_MS"),
   		                                 xmlResourceManager.GetMLString("IDS_3_MS"),
				                         xmlResourceManager.GetMLString("IDS_4_MS"),
   		                                 xmlResourceManager.GetMLString("IDS_5_MS"),
				                         xmlResourceManager.GetMLString("IDS_6_MS"),
				                         xmlResourceManager.GetMLString("IDS_7_MS"),
		                                 xmlResourceManager.GetMLString("IDS_8_MS"),
		                                 xmlResourceManager.GetMLString("IDS_9_MS"),
                                         xmlResourceManager.GetMLString("IDS_10_MS"),
				                         xmlResourceManager.GetMLString("IDS_11_MS"),
		                                 xmlResourceManager.GetMLString("IDS_12_MS"),
		                                 xmlResourceManager.GetMLString("IDS_13_MS"),
				                         xmlResourceManager.GetMLString("IDS_14_MS"), 
				                         xmlResourceManager.GetMLString("IDS_15_MS")};


            DataGridViewRow row = new DataGridViewRow();
            // Selection colours equal the normal colours, so the selected cell does not show a
            // highlight.
            row.DefaultCellStyle.BackColor = Color.White;
            row.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            row.DefaultCellStyle.SelectionBackColor = Color.White;
            row.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            row.Resizable = DataGridViewTriState.False;
            // The same 21-pixel constant is used below to size the grid to exactly one row.
            row.Height = INPUT_FILTER_GRIDROW_HEIGHT;
            inputFilters.Rows.Add(row);

            string strDefaultFilterValue = xmlResourceManager.GetMLString("IDS_3_MS");
            
            // GetInputDeviceLabel only accepts cartridge numbers 1 and 2.
            inputFilters.Rows[0].Cells[0].Value = this.GetInputDeviceLabel(argCartridgeNo);
            inputFilters.Rows[0].Cells[0].Style.BackColor = Color.Silver;
            inputFilters.Rows[0].Cells[0].ReadOnly = true;
            inputFilters.Rows[0].Frozen = true;

            for (int columnCounter = 0; columnCounter < inputFilters.Columns.Count; columnCounter++)
            {
                if (columnCounter == 0)
                {
                    inputFilters.Rows[0].Cells[columnCounter].Style.BackColor = Color.Silver;
                    inputFilters.Rows[0].Cells[columnCounter].ReadOnly = true;
                    continue;
                }

                // When byte 0 is 11, columns 3 and 4 (+2 and +3) are blanked. Display style
                // Nothing hides the combo for the whole column, and the cell is made read-only and
                // given no items.
                if ((arrDigitalCartridgeSettings[0] == 11) && (columnCounter == 3 || columnCounter == 4))
                {
                    if (columnCounter == 3)
                        this.InputFilter2.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    else
                        this.InputFilter3.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

                    inputFilters.Rows[0].Cells[columnCounter].ReadOnly = true;
                    inputFilters.Rows[0].Cells[columnCounter].Style.BackColor = Color.LightGray;
                    inputFilters.Rows[0].Cells[columnCounter].Value = string.Empty;
                    continue;
                }

                ((DataGridViewComboBoxCell)inputFilters.Rows[0].Cells[columnCounter]).Items.AddRange(inputFilterTimes);
                ((DataGridViewComboBoxCell)inputFilters.Rows[0].Cells[columnCounter]).Value = strDefaultFilterValue;
            }

            // Setup the size of the gridcontrol according to # of rows.
            inputFilters.Height = (inputFilters.Rows.Count * INPUT_FILTER_GRIDROW_HEIGHT) + inputFilters.ColumnHeadersHeight;

            //Setup the with of the gridcontrol according to width of row cells
            int DataGridWidth = 0;
            // The width is the sum of all cell widths: with the designer values that is 120 + 4 ×
            // 75 = 420. Likewise the height above for one row is 21 plus the header height, so no
            // scroll bars are needed.
            for (int i = 0; i < inputFilters.Columns.Count; i++)
            {
                DataGridWidth += inputFilters.Rows[0].Cells[i].Size.Width;
            }

            inputFilters.Width = DataGridWidth;

            // The indexer is [column, row], so this selects the +0 filter cell rather than the
            // read-only label cell.
            inputFilters.CurrentCell = inputFilters[1, 0];

            inputFilters.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            inputFilters.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            inputFilters.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            inputFilters.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        ///  get input device label for the cartridge
        /// </summary>
        /// <param name="cartridgeNo"></param>
        /// <returns>label of input</returns>
        private string GetInputDeviceLabel(int cartridgeNo)
        {
            string[] inputAddress = { "0010", "0014" };
            // Cartridge 1 appends "0010" and cartridge 2 appends "0014" to the resource prefix.
            // Any other number is outside the two-element array and throws
            // IndexOutOfRangeException.
            return xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I") + inputAddress[cartridgeNo - 1];
        }

        /// <summary>
        /// set up the item to be set in Dialog and to be shown
        /// </summary>
        private void SetParametersToInputFilters()
        {
            // Counts only the cells that are filled, so filter bytes are used consecutively from
            // offset 3. In the normal layout columns 1–4 map to bytes 3–6; when byte 0 is 11,
            // columns 1–2 map to bytes 3–4.
            int InputFilterIndex = 0;
            // Get the values that will be show in Dialog
            foreach (DataGridViewRow inputFilterRow in inputFilters.Rows)
            {
                foreach (DataGridViewCell InputFilter in inputFilterRow.Cells)
                {
                    // skip first column in the row
                    if (InputFilter.ColumnIndex == 0)
                        continue;

                    // check if it is a FT1A-VT4A-24 card, then skip column 2 and column 3 in grid view
                    if (arrDigitalCartridgeSettings[0] == 11 && (InputFilter.ColumnIndex == 3 || InputFilter.ColumnIndex == 4))
                        continue;

                    string InputFilterValue = string.Empty;
                    // get the value setting
                    switch (arrDigitalCartridgeSettings[3 + InputFilterIndex])
                    {
                        // Bytes 0 and 3 through 14 each select their own string. Any other value,
                        // including 1, 2 and 15 or more, falls to the IDS_15_MS string. For
                        // example, byte 7 selects IDS_7_MS.
                        case 0:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_0_MS");
                            break;
                        case 3:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_3_MS"); ;
                            break;
                        case 4:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_4_MS"); ;
                            break;
                        case 5:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_5_MS"); ;
                            break;
                        case 6:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_6_MS"); ;
                            break;
                        case 7:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_7_MS"); ;
                            break;
                        case 8:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_8_MS"); ;
                            break;
                        case 9:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_9_MS"); ;
                            break;
                        case 10:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_10_MS"); ;
                            break;
                        case 11:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_11_MS"); ;
                            break;
                        case 12:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_12_MS"); ;
                            break;
                        case 13:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_13_MS"); ;
                            break;
                        case 14:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_14_MS"); ;
                            break;
                        default:
                            InputFilterValue = xmlResourceManager.GetMLString("IDS_15_MS"); ;
                            break;
                    }
                    // The value is always one of the strings loaded as this cell's items in
                    // InitializeInputFilters.
                    InputFilter.Value = InputFilterValue;
                    InputFilterIndex++;
                }
            }
        }

        /// <summary>
        /// Get Input filter values in combo box
        /// </summary>
        private void GetParametersFromInputFilters()
        {
            // Item text is split on spaces, and the first token is taken as the numeric filter
            // value.
            char[] wordDelimiter = { ' ' };

            // Uses the same counting as SetParametersToInputFilters, so each cell is written back
            // to the byte it was read from.
            int InputFilterIndex = 0;
            // Get the value from combo boxes
            foreach (DataGridViewRow inputFilterRow in inputFilters.Rows)
            {
                foreach (DataGridViewCell inputFilter in inputFilterRow.Cells)
                {
                    // skip the first column
                    if (inputFilter.ColumnIndex == 0)
                        continue;

                    // check if it is a FT1A-VT4A-24 cartridge, if so,
                    // skip setting to column 2 and column 3
                    if (arrDigitalCartridgeSettings[0] == 11 && (inputFilter.ColumnIndex == 3 || inputFilter.ColumnIndex == 4))
                        continue;

                    string[] KeywordRead = inputFilter.Value.ToString().Split(wordDelimiter);
                    // This needs each item string to begin with its number. For example, text
                    // starting "12 " stores 12. A first token that is not an integer from 0 to 255
                    // makes byte.Parse throw.
                    arrDigitalCartridgeSettings[3 + InputFilterIndex] = byte.Parse(KeywordRead[0]);
                    InputFilterIndex++;
                }
            }
        }

        #endregion Private Parameter Setting Methods

        private void inputFilters_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            // Wired to both single and double clicks. If the label column ends up current, the
            // selection moves to the +0 cell.
            if (inputFilters.CurrentCellAddress.X == 0)
            {
                inputFilters.CurrentCell = inputFilters[1, 0];
                return;
            }

            //for FT1A-VT4A-24 cartridge
            if (arrDigitalCartridgeSettings[0] == 11 && inputFilters.CurrentCellAddress.X >= 3)
            {
                // When byte 0 is 11, a click on the blanked +2 or +3 columns sends the selection
                // back to +0.
                inputFilters.CurrentCell = inputFilters[1, 0];
                return;
            }
        }

        private void inputFilters_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && !e.Shift)
            {
                //for FT1A-VT4A-24 cartridge
                if (arrDigitalCartridgeSettings[0] == 11)
                {
                    // At the last editable column (+1, index 2), Tab skips the blanked columns and
                    // moves focus to OK. Marking the key handled stops the grid from moving on
                    // itself.
                    if (inputFilters.CurrentCellAddress.X >= 2)
                    {
                        this.inputFilters.CurrentCell = inputFilters[2, 0];
                        this.btnOK.Focus();
                        e.Handled = true;
                        return;
                    }
                }

            }
            else if (e.KeyCode == Keys.Tab && e.Shift)
            {
                // Shift+Tab from the first filter column leaves the grid backward to Cancel,
                // instead of stepping onto the label column.
                if (inputFilters.CurrentCellAddress.X <= 1)
                {
                    this.inputFilters.CurrentCell = inputFilters[1, 0];
                    this.btnCancel.Focus();
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyCode == Keys.Left)
            {
                // Left is swallowed at column 1, so the read-only label column cannot become
                // current from the keyboard.
                if (inputFilters.CurrentCellAddress.X <= 1)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                //for FT1A-VT4A-24 cartridge
                if (arrDigitalCartridgeSettings[0] == 11)
                {
                    // When byte 0 is 11, Right is swallowed at index 2, so the blanked columns
                    // cannot be reached.
                    if (inputFilters.CurrentCellAddress.X >= 2)
                    {
                        e.Handled = true ;
                        return ;
                    }
                }
            }
            else if (e.KeyCode == Keys.Down || (e.KeyCode == Keys.Return))
            {
                // Down and Enter are replaced by an F4 keystroke. For a combo cell, the grid uses
                // F4 to start editing and open the list of times.
                System.Windows.Forms.SendKeys.Send("{F4}");
                e.Handled = true;
                return;
            }
        }

        private void btnOK_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab from OK moves focus back to the grid. The current cell is first set to the
            // last editable column: index 2 when byte 0 is 11, otherwise index 4.
            if (e.KeyCode == Keys.Tab && e.Shift)
            {
                //for FT1A-VT4A-24 cartridge
                if (arrDigitalCartridgeSettings[0] == 11)
                {
                    this.inputFilters.CurrentCell = inputFilters[2, 0];
                }
                else
                {
                    this.inputFilters.CurrentCell = inputFilters[4, 0];
                }
            }
        }

        private void btnCancel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && !e.Shift)
            {
                // Tab from Cancel wraps focus to the grid, landing on the first filter cell.
                this.inputFilters.CurrentCell = inputFilters[1, 0];
            }
        }

        private void inputFilters_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // this is a workaound for tab key bug when editing cell
            if (e.Control is DataGridViewComboBoxEditingControl && arrDigitalCartridgeSettings[0] == 11)
            {
                // workaoud for FT1A-VT4A-24
                if (this.inputFilters.CurrentCellAddress.X >= 2)
                {
                    // The grid can hand out the same editing control again, so the handler is
                    // removed from the stored control before being attached to the new one.
                    // Without this, a reused control would run the handler twice per key.
                    if (this.dataGridViewComboBox != null)
                    {
                        this.dataGridViewComboBox.PreviewKeyDown -= new PreviewKeyDownEventHandler(this.dataGridViewComboBox_PreviewKeyDown);
                        this.dataGridViewComboBox = null;
                    }

                    this.dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    this.dataGridViewComboBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dataGridViewComboBox_PreviewKeyDown);

                }
            }
        }


        private void dataGridViewComboBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // No editor has been hooked yet, so there is nothing to redirect.
            if (this.dataGridViewComboBox == null)
                return;

            // Any Tab here, with or without Shift, is caught in PreviewKeyDown before the editor
            // handles it. It pins the current cell to index 2 and moves focus to OK.
            if (e.KeyCode == Keys.Tab)
            {
                this.inputFilters.CurrentCell = inputFilters[2, 0];
                this.btnOK.Focus();
            }

        }
    }
}
