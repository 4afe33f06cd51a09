/*
 * Builds a page of six group rows, a user timer interrupt row and three grids in code. The
 * constructor then fills them through virtual Initialize... hooks, called in a fixed order. Each
 * group's function byte lives in specialInputs and its counter parameters in listHscParameters,
 * both indexed by the group number stored in the combo's Tag. UpdateControl moves that state into
 * the combos. A user change goes through cmbGroup_SelectionChange, which opens a settings dialog
 * where needed and uses cmbbeforeIndex to put the combo back when the dialog is cancelled.
 * isSettingGroups stops combo changes made by code from reaching that handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Input configuration page of the function area settings: the function of each of the six
    /// special input groups (normal input, high-speed counter, catch input, interrupt input,
    /// frequency measurement) with their counter parameters, the user timer interrupt, the input
    /// filter of each input, the analog inputs and, where the controller has them, the analog
    /// outputs. The family's tab reads and writes the settings through these controls and
    /// overrides the Initialize... methods for its inputs.
    /// </summary>
    public class UctrlInputConfiguration : UserControl
    {
        #region Controls
        protected LabelItem grpBoxGroup1;
        protected LabelItem grpBoxGroup2;
        protected LabelItem grpBoxGroup3;
        protected LabelItem grpBoxGroup4;
        protected LabelItem grpBoxGroup5;
        protected LabelItem grpBoxGroup6;
        /// <summary>
        /// Holds the caption of group 6, hidden by controllers with five groups.
        /// </summary>
        protected ItemContainer itemContainer39;
        protected ComboBoxEx cmbGroup1;
        protected ComboBoxEx cmbGroup2;
        protected ComboBoxEx cmbGroup3;
        protected ComboBoxEx cmbGroup4;
        protected ComboBoxEx cmbGroup5;
        protected ComboBoxEx cmbGroup6;
        protected ButtonX btnChangeGroup1;
        protected ButtonX btnChangeGroup2;
        protected ButtonX btnChangeGroup3;
        protected ButtonX btnChangeGroup4;
        protected ButtonX btnChangeGroup5;
        protected ButtonX btnChangeGroup6;
        private LabelItem lblTimerInterruptHeader;
        protected CheckBoxX chkUserTimerInterrupt;
        protected LabelItem lblInterval;
        protected IntegerInput nudTimerInterval;
        protected DataGridViewX inputFilters;
        protected LabelItem lblAnalogDigitalInputs;
        protected DataGridViewX gridViewADInput;
        private LabelItem lblAnalogOutputs;
        private ItemPanel itemPanelAnalogOutputs;
        protected DataGridViewX dgvAnalogOutputs;
        #endregion

        #region Data
        /// <summary>
        /// Special input byte of each group: the low four bits the function (1 normal input, 2
        /// and 3 high-speed counter, 4 catch input, 5 interrupt input, 6 frequency measurement).
        /// </summary>
        protected byte[] specialInputs = new byte[6];
        /// <summary>
        /// Counter parameters of each group, filled by InitializeSpecialInputs.
        /// </summary>
        protected List<byte[]> listHscParameters = new List<byte[]>();
        /// <summary>
        /// The items offered by every group combo, built in InitializeSpecialInputs: two entries in
        /// two-phase mode, otherwise five.
        /// </summary>
        protected string[] specialInputsItems;
        /// <summary>
        /// The item of each group combo before the last change, restored when its dialog is
        /// cancelled.
        /// </summary>
        protected int[] cmbbeforeIndex = new int[6];
        /// <summary>
        /// Used until Initialize replaces it. It is passed to the high-speed counter dialog.
        /// </summary>
        protected ITagProvider tagProvider = new TagProvider();
        /// <summary>
        /// The editing control of a data format cell while that cell is being edited. It is held so
        /// that gridViewADInput_CellEndEdit can remove its handler.
        /// </summary>
        protected DataGridViewComboBoxEditingControl cmbDataType;
        /// <summary>
        /// The editing control of an integer cell in the analog input grid while it is being
        /// edited. Its handler is removed in gridViewADInput_CellEndEdit.
        /// </summary>
        protected DataGridViewIntegerInputEditingControl integerMinMax;
        /// <summary>
        /// Set when every group works as a two-phase high-speed counter input.
        /// </summary>
        protected readonly bool isTwoPhaseMode;
        /// <summary>
        /// Set by controllers whose discrete inputs beyond the special input groups take filters.
        /// </summary>
        protected bool hasDiscreteInputFilters;
        /// <summary>
        /// True while code sets a group combo's SelectedIndex. The combo handler then skips
        /// cmbGroup_SelectionChange, so no dialog opens.
        /// </summary>
        private bool isSettingGroups;

        /// <summary>Binary data range of the first analog input.</summary>
        public int AI0BinaryMax { get; set; } = 1000;
        /// <summary>Binary data range of the second analog input.</summary>
        public int AI1BinaryMax { get; set; } = 1000;
        /// <summary>Limits of the optional range of the analog inputs.</summary>
        public int AI1OptionalMin { get; set; } = -32768;
        public int AI1OptionalMax { get; set; } = 32767;
        #endregion

        public UctrlInputConfiguration(bool isTwoPhaseMode)
        {
            this.isTwoPhaseMode = isTwoPhaseMode;
            InitializeComponent();
            // The hooks run inside this base constructor, before a derived class's constructor
            // body. An override therefore cannot rely on fields that the derived constructor sets.
            // isSettingGroups is assigned first because InitializeSpecialInputs reads it.
            InitializeSpecialInputs();
            InitializeInputFilters();
            InitializeAnalogInputs();
            InitializeAnalogOutputs();
            ComboBoxEx[] combos = { cmbGroup1, cmbGroup2, cmbGroup3, cmbGroup4, cmbGroup5, cmbGroup6 };
            ButtonX[] buttons = { btnChangeGroup1, btnChangeGroup2, btnChangeGroup3, btnChangeGroup4, btnChangeGroup5, btnChangeGroup6 };
            // Each iteration captures its own cmb and btn, so every lambda keeps its own group.
            // The button always reopens the current function's dialog. The combo opens it only on
            // a change that code did not make.
            for (int i = 0; i < combos.Length; i++)
            {
                ComboBoxEx cmb = combos[i];
                ButtonX btn = buttons[i];
                cmb.SelectedIndexChanged += (sender, e) => { if (!isSettingGroups) cmbGroup_SelectionChange(cmb, btn); };
                btn.Click += (sender, e) => cmbGroup_SelectionChange(cmb, btn);
            }
            // The interval label and value are editable only while the user timer interrupt is in
            // use. They follow the check box only when it changes.
            chkUserTimerInterrupt.CheckedChanged += (sender, e) => lblInterval.Enabled = nudTimerInterval.Enabled = chkUserTimerInterrupt.Checked;
            // Each grid event calls a virtual handler, so a derived page changes the behaviour by
            // overriding the handler rather than hooking the event again.
            gridViewADInput.EditingControlShowing += (sender, e) => gridViewADInput_EditingControlShowing(sender, e);
            gridViewADInput.CellEndEdit += (sender, e) => gridViewADInput_CellEndEdit(sender, e);
            gridViewADInput.CellPainting += (sender, e) => gridViewADInput_CellPainting(sender, e);
            dgvAnalogOutputs.EditingControlShowing += (sender, e) => dgvAnalogOutputs_EditingControlShowing(sender, e);
            dgvAnalogOutputs.CellEndEdit += (sender, e) => dgvAnalogOutputs_CellEndEdit(sender, e);
            dgvAnalogOutputs.CellPainting += (sender, e) => dgvAnalogOutputs_CellPainting(sender, e);
        }

        /// <summary>
        /// Group i sits at y 10 + 30 × i, so group 6 (i = 5) is at y 160. Each combo's Tag holds
        /// its zero-based group index, which the group handlers read back as an int. Only group 6's
        /// caption is wrapped in itemContainer39. The filter grid has an address column plus eight
        /// combo columns, one for each last digit 0 to 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            LabelItem[] captions = new LabelItem[6];
            ComboBoxEx[] combos = new ComboBoxEx[6];
            ButtonX[] buttons = new ButtonX[6];
            this.itemContainer39 = new ItemContainer();
            for (int i = 0; i < 6; i++)
            {
                captions[i] = new LabelItem("grpBoxGroup" + (i + 1), "Group " + (i + 1) + ":");
                captions[i].Tag = "TXT=GROUP" + (i + 1) + "_INPUT_CONFIGURATION_0;";
                ItemPanel captionPanel = new ItemPanel();
                captionPanel.Location = new Point(10, 10 + 30 * i);
                captionPanel.Size = new Size(260, 24);
                captionPanel.BackgroundStyle.BackColor = Color.White;
                if (i == 5)
                {
                    this.itemContainer39.SubItems.Add(captions[i]);
                    captionPanel.Items.Add(this.itemContainer39);
                }
                else
                {
                    captionPanel.Items.Add(captions[i]);
                }
                combos[i] = new ComboBoxEx();
                combos[i].Name = "cmbGroup" + (i + 1);
                combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combos[i].Location = new Point(280, 10 + 30 * i);
                combos[i].Size = new Size(300, 21);
                combos[i].Tag = i;
                buttons[i] = new ButtonX();
                buttons[i].Name = "btnChangeGroup" + (i + 1);
                buttons[i].Enabled = false;
                buttons[i].Location = new Point(590, 10 + 30 * i);
                buttons[i].Size = new Size(90, 22);
                buttons[i].Tag = "TXT=CONFIGURE_0;";
                buttons[i].Text = "Configure...";
                this.Controls.Add(captionPanel);
                this.Controls.Add(combos[i]);
                this.Controls.Add(buttons[i]);
            }
            this.grpBoxGroup1 = captions[0]; this.grpBoxGroup2 = captions[1]; this.grpBoxGroup3 = captions[2];
            this.grpBoxGroup4 = captions[3]; this.grpBoxGroup5 = captions[4]; this.grpBoxGroup6 = captions[5];
            this.cmbGroup1 = combos[0]; this.cmbGroup2 = combos[1]; this.cmbGroup3 = combos[2];
            this.cmbGroup4 = combos[3]; this.cmbGroup5 = combos[4]; this.cmbGroup6 = combos[5];
            this.btnChangeGroup1 = buttons[0]; this.btnChangeGroup2 = buttons[1]; this.btnChangeGroup3 = buttons[2];
            this.btnChangeGroup4 = buttons[3]; this.btnChangeGroup5 = buttons[4]; this.btnChangeGroup6 = buttons[5];

            this.lblTimerInterruptHeader = new LabelItem("lblTimerInterruptHeader", "User Timer Interrupt:");
            this.lblTimerInterruptHeader.Tag = "TXT=USER_TIMER_INTERRUPT_0;";
            this.chkUserTimerInterrupt = new CheckBoxX();
            this.chkUserTimerInterrupt.Name = "chkUserTimerInterrupt";
            this.chkUserTimerInterrupt.Size = new Size(180, 21);
            this.chkUserTimerInterrupt.Tag = "TXT=USE_USER_TIMER_INTERRUPT_0;";
            this.chkUserTimerInterrupt.Text = "Use User Timer Interrupt";
            this.lblInterval = new LabelItem("lblInterval", "Interval (ms):");
            this.lblInterval.Tag = "TXT=INTERVAL_0;";
            this.nudTimerInterval = new IntegerInput();
            this.nudTimerInterval.Name = "nudTimerInterval";
            this.nudTimerInterval.MinValue = 10;
            this.nudTimerInterval.MaxValue = 140;
            this.nudTimerInterval.ShowUpDown = true;
            this.nudTimerInterval.Size = new Size(70, 21);
            this.nudTimerInterval.Value = 10;
            ItemPanel timerPanel = new ItemPanel();
            timerPanel.Location = new Point(10, 192);
            timerPanel.Size = new Size(670, 28);
            timerPanel.BackgroundStyle.BackColor = Color.White;
            timerPanel.Items.AddRange(new BaseItem[] { this.lblTimerInterruptHeader, new ControlContainerItem { Control = this.chkUserTimerInterrupt },
                this.lblInterval, new ControlContainerItem { Control = this.nudTimerInterval } });

            this.inputFilters = NewGrid("inputFilters", new Point(10, 228), new Size(680, 70));
            this.inputFilters.Columns.Add(new DataGridViewTextBoxColumn { Name = "colFilterAddress", HeaderText = "", Width = 72, SortMode = DataGridViewColumnSortMode.NotSortable });
            for (int i = 0; i < 8; i++)
            {
                this.inputFilters.Columns.Add(new DataGridViewComboBoxColumn { Name = "colFilter" + i, HeaderText = i.ToString(), Width = 75, FlatStyle = FlatStyle.Flat });
            }

            this.lblAnalogDigitalInputs = new LabelItem("lblAnalogDigitalInputs", "Analog Inputs");
            this.lblAnalogDigitalInputs.Tag = "TXT=IDS_ANALOG_INPUTS;";
            ItemPanel analogInputPanel = new ItemPanel();
            analogInputPanel.Location = new Point(10, 304);
            analogInputPanel.Size = new Size(300, 22);
            analogInputPanel.BackgroundStyle.BackColor = Color.White;
            analogInputPanel.Items.Add(this.lblAnalogDigitalInputs);
            this.gridViewADInput = NewGrid("gridViewADInput", new Point(10, 328), new Size(680, 70));
            this.gridViewADInput.Columns.Add(new DataGridViewTextBoxColumn { Name = "AnalogDigitalAddress", HeaderText = "Address", Width = 70 });
            this.gridViewADInput.Columns.Add(new DataGridViewIntegerInputColumn { Name = "AnalogDigitalType", HeaderText = "Filter", Width = 60, MinValue = 0, MaxValue = 255 });
            this.gridViewADInput.Columns.Add(new DataGridViewComboBoxColumn { Name = "Type", HeaderText = "Signal Type", Width = 130, FlatStyle = FlatStyle.Flat });
            this.gridViewADInput.Columns.Add(new DataGridViewComboBoxColumn { Name = "chkDataType", HeaderText = "Data Format", Width = 120, FlatStyle = FlatStyle.Flat });
            this.gridViewADInput.Columns.Add(new DataGridViewIntegerInputColumn { Name = "Min", HeaderText = "Min.", Width = 70 });
            this.gridViewADInput.Columns.Add(new DataGridViewIntegerInputColumn { Name = "Max", HeaderText = "Max.", Width = 70 });
            this.gridViewADInput.Columns.Add(new DataGridViewTextBoxColumn { Name = "Data", HeaderText = "Data", Width = 70, ReadOnly = true });
            this.gridViewADInput.Columns.Add(new DataGridViewTextBoxColumn { Name = "Status", HeaderText = "Status", Width = 70, ReadOnly = true });

            this.lblAnalogOutputs = new LabelItem("lblAnalogOutputs", "Analog Outputs");
            this.itemPanelAnalogOutputs = new ItemPanel();
            this.itemPanelAnalogOutputs.Location = new Point(10, 404);
            this.itemPanelAnalogOutputs.Size = new Size(300, 22);
            this.itemPanelAnalogOutputs.BackgroundStyle.BackColor = Color.White;
            this.itemPanelAnalogOutputs.Items.Add(this.lblAnalogOutputs);
            this.dgvAnalogOutputs = NewGrid("dgvAnalogOutputs", new Point(10, 428), new Size(680, 70));
            this.dgvAnalogOutputs.Columns.Add(new DataGridViewTextBoxColumn { Name = "AOAddress", HeaderText = "Address", Width = 70 });
            this.dgvAnalogOutputs.Columns.Add(new DataGridViewComboBoxColumn { Name = "AOSignalType", HeaderText = "Signal Type", Width = 130, FlatStyle = FlatStyle.Flat });
            this.dgvAnalogOutputs.Columns.Add(new DataGridViewComboBoxColumn { Name = "AODataType", HeaderText = "Data Format", Width = 120, FlatStyle = FlatStyle.Flat });
            this.dgvAnalogOutputs.Columns.Add(new DataGridViewIntegerInputColumn { Name = "AOMin", HeaderText = "Min.", Width = 70 });
            this.dgvAnalogOutputs.Columns.Add(new DataGridViewIntegerInputColumn { Name = "AOMax", HeaderText = "Max.", Width = 70 });
            this.dgvAnalogOutputs.Columns.Add(new DataGridViewTextBoxColumn { Name = "AOData", HeaderText = "Data", Width = 70, ReadOnly = true });
            this.dgvAnalogOutputs.Columns.Add(new DataGridViewTextBoxColumn { Name = "AOStatus", HeaderText = "Status", Width = 70, ReadOnly = true });

            this.Controls.Add(timerPanel);
            this.Controls.Add(this.inputFilters);
            this.Controls.Add(analogInputPanel);
            this.Controls.Add(this.gridViewADInput);
            this.Controls.Add(this.itemPanelAnalogOutputs);
            this.Controls.Add(this.dgvAnalogOutputs);
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.Name = "UctrlInputConfiguration";
            this.Size = new Size(760, 517);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The grids are fixed lists whose rows come only from the Initialize methods. Row headers
        /// are hidden, so AdjustSize only has to add up the columns.
        /// </summary>
        private static DataGridViewX NewGrid(string name, Point location, Size size)
        {
            return new DataGridViewX
            {
                Name = name,
                Location = location,
                Size = size,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
            };
        }

        /// <summary>
        /// Call this before any group dialog opens, since cmbGroup_SelectionChange passes this
        /// provider to the counter dialog.
        /// </summary>
        public void Initialize(ITagProvider tagManager)
        {
            this.tagProvider = tagManager;
        }

        #region Initialization

        /// <summary>
        /// The groups offer normal input, single-phase (in two-phase mode two-phase) high-speed
        /// counter, catch input, interrupt input and frequency measurement; one 16-byte counter
        /// parameter buffer per group.
        /// </summary>
        protected virtual void InitializeSpecialInputs()
        {
            // Cleared first so that a repeated call still leaves exactly six buffers, one each for
            // group indexes 0 to 5.
            listHscParameters.Clear();
            for (int i = 0; i < 6; i++)
            {
                listHscParameters.Add(new byte[16]);
            }
            XMLResourceManager res = XMLResourceManager.Default;
            // In two-phase mode only indexes 0 and 1 exist. LoadSpecialInputsCtrl then shows a
            // catch, interrupt or frequency byte as index 0, because those indexes fall past the
            // item count.
            specialInputsItems = isTwoPhaseMode
                ? new string[] { res.GetMLString("IDS_NORMAL_INPUT"), res.GetMLString("IDS_TWO_PHASE_HIGH_SPEED_COUNTER") }
                : new string[] { res.GetMLString("IDS_NORMAL_INPUT"), res.GetMLString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER"), res.GetMLString("IDS_CATCH_INPUT"),
                    res.GetMLString("IDS_INTERRUPT_INPUT"), res.GetMLString("IDS_FREQUENCY_MEASUREMENT") };
            foreach (ComboBoxEx cmb in new ComboBoxEx[] { cmbGroup1, cmbGroup2, cmbGroup3, cmbGroup4, cmbGroup5, cmbGroup6 })
            {
                Utility.AddItemsToComboBox(cmb, specialInputsItems);
            }
        }

        /// <summary>
        /// The filters of the controller's inputs.
        /// </summary>
        protected virtual void InitializeInputFilters()
        {
            // The default covers inputs up to number 7 with no discrete input filters, which makes
            // one grid row.
            InitializeInputFilters(7, false);
        }

        /// <summary>
        /// One grid row per ten input numbers (I0-I7, I10-I17, ...), up to the highest input
        /// number; every input takes 0 ms or 3 to 15 ms, 3 ms at first. Cells past the last
        /// input are locked.
        /// </summary>
        protected void InitializeInputFilters(int maxInputNumber, bool hasDiscreteInputFilters)
        {
            this.hasDiscreteInputFilters = hasDiscreteInputFilters;
            // "Value" holds the filter time in milliseconds as text and "Display" holds its
            // localized caption. The table has 14 rows: 0, then 3 to 15.
            DataTable filterItems = new DataTable();
            filterItems.Columns.Add("Value", typeof(string));
            filterItems.Columns.Add("Display", typeof(string));
            filterItems.Rows.Add("0", XMLResourceManager.Default.GetMLString("IDS_0_MS"));
            for (int ms = 3; ms <= 15; ms++)
            {
                filterItems.Rows.Add(ms.ToString(), XMLResourceManager.Default.GetMLString("IDS_" + ms + "_MS"));
            }
            inputFilters.Rows.Clear();
            // There is one row for every ten input numbers. A highest input of 7 gives 7 / 10 + 1
            // = 1 row; 25 gives 3 rows: I0000, I0010 and I0020.
            int rowCount = maxInputNumber / 10 + 1;
            for (int i = 0; i < rowCount; i++)
            {
                int rowIndex = inputFilters.Rows.Add();
                DataGridViewRow row = inputFilters.Rows[rowIndex];
                row.Height = 21;
                row.Cells[0].Value = XMLResourceManager.Default.GetMLString("IDS_INPUT_CHARACTER_I", "I") + (i * 10).ToString("0000");
                row.Cells[0].Style.BackColor = Color.Silver;
                row.Cells[0].ReadOnly = true;
                for (int j = 1; j < inputFilters.Columns.Count; j++)
                {
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)row.Cells[j];
                    // Column j holds input i × 10 + j − 1. With a highest input of 25, row 2 holds
                    // inputs 20 to 27, so its last two cells (26 and 27) are locked.
                    if (i * 10 + j - 1 > maxInputNumber)
                    {
                        cell.Style.BackColor = Color.Silver;
                        cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        cell.ReadOnly = true;
                    }
                    else
                    {
                        // Each cell gets its own copy of the table, so no two cells share a data
                        // source.
                        cell.DataSource = filterItems.Copy();
                        cell.DisplayMember = "Display";
                        cell.ValueMember = "Value";
                        // Values are stored as the text of the "Value" column. Any value set later
                        // must be one of those strings, such as "0" or "15".
                        cell.Value = "3";
                    }
                }
            }
            // Sizes the grid to exactly its columns and rows.
            AdjustSize(inputFilters);
        }

        /// <summary>
        /// AI0 (analog volume) and AI1 (0 to 10V DC): filter 10, binary data or an optional
        /// range, their data and status registers.
        /// </summary>
        protected virtual void InitializeAnalogInputs()
        {
            XMLResourceManager res = XMLResourceManager.Default;
            string[] signalTypes = { res.GetMLString("ANALOG_INPUT_SIGNAL_TYPE_ANALOG_VOLUME"), res.GetMLString("ANALOG_INPUT_SIGNAL_TYPE_0_10VDC") };
            string[] data = { "D8057", "D8058" };
            string[] status = { "D8059", "D8060" };
            gridViewADInput.Rows.Clear();
            for (int i = 0; i < 2; i++)
            {
                DataGridViewRow row = gridViewADInput.Rows[gridViewADInput.Rows.Add()];
                row.Height = 21;
                row.Cells["AnalogDigitalAddress"].Value = "AI" + i;
                row.Cells["AnalogDigitalAddress"].ReadOnly = true;
                row.Cells["AnalogDigitalAddress"].Style.BackColor = Color.Silver;
                // The filter is stored as a byte; the Filter column accepts 0 to 255.
                row.Cells["AnalogDigitalType"].Value = (byte)10;
                DataGridViewComboBoxCell signalCell = (DataGridViewComboBoxCell)row.Cells["Type"];
                signalCell.Items.Add(signalTypes[i]);
                signalCell.Value = signalTypes[i];
                signalCell.ReadOnly = true;
                signalCell.Style.BackColor = Color.Silver;
                DataGridViewComboBoxCell dataTypeCell = (DataGridViewComboBoxCell)row.Cells["chkDataType"];
                DataTable dataTypes = new DataTable();
                dataTypes.Columns.Add("Value", typeof(string));
                dataTypes.Columns.Add("Display", typeof(string));
                dataTypes.Rows.Add("0", res.GetMLString("ANALOG_INPUT_DATA_TYPE_BINARY"));
                dataTypes.Rows.Add("1", res.GetMLString("ANALOG_INPUT_DATA_TYPE_OPTIONAL_RANGE"));
                // Data format "0" means binary and "1" means an optional range. The row's Min and
                // Max follow this value.
                dataTypeCell.DataSource = dataTypes;
                dataTypeCell.DisplayMember = "Display";
                dataTypeCell.ValueMember = "Value";
                dataTypeCell.Value = "0";
                row.Cells["Data"].Value = data[i];
                row.Cells["Status"].Value = status[i];
                row.Cells["Data"].Style.BackColor = row.Cells["Status"].Style.BackColor = Color.Silver;
                // This locks Min and Max at 0 and the binary maximum. At this point AI0BinaryMax
                // and AI1BinaryMax still hold their initial 1000, because the constructor runs
                // before any owner can set them.
                UpdateAnalogInputCtrl(i, "0");
            }
            AdjustSize(gridViewADInput);
        }

        /// <summary>
        /// Controllers with analog outputs fill their rows; without them the outputs are hidden.
        /// </summary>
        protected virtual void InitializeAnalogOutputs()
        {
            // InitializeComponent builds the output grid either way; only its visibility changes
            // here.
            SetVisibleForAnalogOutputControls(false);
        }

        protected void SetVisibleForAnalogOutputControls(bool visible)
        {
            this.itemPanelAnalogOutputs.Visible = visible;
            this.dgvAnalogOutputs.Visible = visible;
        }

        /// <summary>
        /// The grid as large as its columns and rows.
        /// </summary>
        protected void AdjustSize(DataGridView grid)
        {
            // The extra 2 and 3 pixels cover the borders. For example, the filter grid has columns
            // of 72 + 8 × 75 = 672 pixels, so with one 21-pixel row it becomes 674 wide and header
            // height + 24 tall.
            int width = 2, height = grid.ColumnHeadersHeight + 3;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Visible)
                {
                    width += column.Width;
                }
            }
            foreach (DataGridViewRow row in grid.Rows)
            {
                height += row.Height;
            }
            grid.Size = new Size(width, height);
        }

        #endregion

        #region Special inputs

        /// <summary>
        /// Shows the settings: each group combo at the function of its special input byte.
        /// </summary>
        protected virtual void UpdateControl()
        {
            ComboBoxEx[] combos = { cmbGroup1, cmbGroup2, cmbGroup3, cmbGroup4, cmbGroup5, cmbGroup6 };
            ButtonX[] buttons = { btnChangeGroup1, btnChangeGroup2, btnChangeGroup3, btnChangeGroup4, btnChangeGroup5, btnChangeGroup6 };
            // The loop also stops at listHscParameters.Count, so groups without a parameter buffer
            // are skipped.
            for (int i = 0; i < combos.Length && i < listHscParameters.Count; i++)
            {
                LoadSpecialInputsCtrl(combos[i]);
                UpdateSpecialInputCtrl(listHscParameters[i], i, specialInputs[i]);
                UpdateSpecialInputsCtrl(combos[i], buttons[i]);
                // The item shown now becomes the one a cancelled dialog returns to.
                cmbbeforeIndex[i] = combos[i].SelectedIndex;
            }
            // Locks or unlocks Min and Max again to match the data formats the owner loaded.
            for (int i = 0; i < gridViewADInput.Rows.Count; i++)
            {
                UpdateAnalogInputCtrl(i, Convert.ToString(gridViewADInput.Rows[i].Cells["chkDataType"].Value));
            }
        }

        /// <summary>
        /// Selects the combo item of the group's special input byte: normal input 0, counter 1,
        /// catch input 2, interrupt input 3, frequency measurement 4.
        /// </summary>
        protected void LoadSpecialInputsCtrl(ComboBoxEx cmb)
        {
            int group = (int)cmb.Tag;
            int index;
            // Only the low four bits choose the item. For example, 0x13 gives 3, a counter, which
            // is index 1. Any other value, including 0 and 1, shows normal input.
            switch (specialInputs[group] & 0x0F)
            {
                case 2:
                case 3: index = 1; break;
                case 4: index = 2; break;
                case 5: index = 3; break;
                case 6: index = 4; break;
                default: index = 0; break;
            }
            isSettingGroups = true;
            try
            {
                // An index beyond the item count falls back to 0. The finally block clears the
                // flag even if setting the index throws.
                cmb.SelectedIndex = index < cmb.Items.Count ? index : 0;
            }
            finally
            {
                isSettingGroups = false;
            }
        }

        /// <summary>
        /// The configure button is enabled for the functions that have settings (counter, catch
        /// and interrupt input).
        /// </summary>
        protected void UpdateSpecialInputsCtrl(ComboBoxEx cmb, ButtonX btn)
        {
            // The button stays disabled for normal input (0), for frequency measurement (4), and
            // whenever the combo itself is disabled.
            btn.Enabled = cmb.Enabled && cmb.SelectedIndex >= 1 && cmb.SelectedIndex <= 3;
        }

        /// <summary>
        /// For controllers whose group settings affect the next group.
        /// </summary>
        protected virtual void UpdateSpecialInputCtrl(byte[] arrHSCSettings, int groupID, byte specialInput)
        {
        }

        /// <summary>
        /// A changed group function: normal input and frequency measurement at once, the
        /// counter, catch and interrupt input through their settings dialogs; a cancelled
        /// dialog puts the combo back.
        /// </summary>
        protected virtual void cmbGroup_SelectionChange(ComboBoxEx cmb, ButtonX btn)
        {
            int group = (int)cmb.Tag;
            DialogResult result = DialogResult.OK;
            switch (cmb.SelectedIndex)
            {
                // Normal input and frequency measurement need no dialog. They always succeed, with
                // function byte 1 or 6.
                case 0:
                    specialInputs[group] = 1;
                    break;
                case 4:
                    specialInputs[group] = 6;
                    break;
                case 1:
                    // The dialog edits this group's parameter buffer. On OK the function byte
                    // becomes 2 if OperationMode is non-zero, otherwise 3, and the counting mode
                    // goes to UpdateSpecialInputsData.
                    using (FT1AHSCSettingsDialog dialog = new FT1AHSCSettingsDialog(listHscParameters[group], tagProvider, group, specialInputs[group], false))
                    {
                        result = dialog.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            specialInputs[group] = (byte)(dialog.OperationMode != 0 ? 2 : 3);
                            UpdateSpecialInputsData(group, dialog.CountingMode);
                        }
                    }
                    break;
                case 2:
                case 3:
                    // Catch and interrupt input share one dialog, which is passed the chosen index
                    // 2 or 3. On OK its inputFunction becomes the group's byte.
                    using (CatchInputDialog dialog = new CatchInputDialog(specialInputs[group], cmb.SelectedIndex))
                    {
                        result = dialog.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            specialInputs[group] = dialog.inputFunction;
                        }
                    }
                    break;
            }
            // A cancelled dialog leaves specialInputs unchanged. The combo is put back on
            // cmbbeforeIndex with isSettingGroups set, so the handler does not open the dialog
            // again.
            if (result == DialogResult.OK)
            {
                cmbbeforeIndex[group] = cmb.SelectedIndex;
            }
            else
            {
                isSettingGroups = true;
                cmb.SelectedIndex = cmbbeforeIndex[group];
                isSettingGroups = false;
            }
            // Runs on both paths, so the hook and the configure button both see the final state.
            UpdateSpecialInputCtrl(listHscParameters[group], group, specialInputs[group]);
            UpdateSpecialInputsCtrl(cmb, btn);
        }

        /// <summary>
        /// For controllers that keep the counting mode of a group apart from its parameters.
        /// </summary>
        protected virtual void UpdateSpecialInputsData(int groupID, int coutingMode)
        {
        }

        #endregion

        #region Analog inputs and outputs

        /// <summary>
        /// Binary data has the fixed range 0 to the input's binary maximum, locked; an optional
        /// range is edited within the optional limits.
        /// </summary>
        protected virtual void UpdateAnalogInputCtrl(int rowIndex, string dataType)
        {
            DataGridViewRow row = gridViewADInput.Rows[rowIndex];
            // Every value other than "1" counts as binary, including empty text from a cell that
            // was never set.
            bool isBinary = dataType != "1";
            foreach (string column in new string[] { "Min", "Max" })
            {
                row.Cells[column].ReadOnly = isBinary;
                row.Cells[column].Style.BackColor = isBinary ? Color.Silver : Color.White;
            }
            if (isBinary)
            {
                row.Cells["Min"].Value = 0;
                // Row 0 uses AI0BinaryMax; every other row uses AI1BinaryMax.
                row.Cells["Max"].Value = rowIndex == 0 ? AI0BinaryMax : AI1BinaryMax;
            }
        }

        protected virtual void gridViewADInput_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl && gridViewADInput.CurrentCell.OwningColumn.Name == "chkDataType")
            {
                cmbDataType = (DataGridViewComboBoxEditingControl)e.Control;
                // The handler is removed before it is added, so a cell edited again does not call
                // it twice.
                cmbDataType.SelectedIndexChanged -= cmbDataType_SelectedIndexChanged;
                cmbDataType.SelectedIndexChanged += cmbDataType_SelectedIndexChanged;
            }
            else if (e.Control is DataGridViewIntegerInputEditingControl)
            {
                integerMinMax = (DataGridViewIntegerInputEditingControl)e.Control;
                if (gridViewADInput.CurrentCell.OwningColumn.Name == "Min" || gridViewADInput.CurrentCell.OwningColumn.Name == "Max")
                {
                    // Min and Max cells take the optional limits, −32768 to 32767 unless they have
                    // been changed. The Filter cell keeps its column limits of 0 to 255.
                    integerMinMax.MinValue = AI1OptionalMin;
                    integerMinMax.MaxValue = AI1OptionalMax;
                }
                // This handler is removed again in gridViewADInput_CellEndEdit.
                integerMinMax.ValueChanged += integerMinMax_ValueChanged;
            }
        }

        protected virtual void integerMinMax_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After an edit the row follows its data format.
        /// </summary>
        protected virtual void gridViewADInput_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Drops the handlers on the editing controls, because the grid reuses its editing
            // controls for later cells.
            if (cmbDataType != null)
            {
                cmbDataType.SelectedIndexChanged -= cmbDataType_SelectedIndexChanged;
                cmbDataType = null;
            }
            if (integerMinMax != null)
            {
                integerMinMax.ValueChanged -= integerMinMax_ValueChanged;
                integerMinMax = null;
            }
            // Then applies the row's data format again, so a committed switch to binary resets Min
            // and Max.
            UpdateAnalogInputCtrl(e.RowIndex, Convert.ToString(gridViewADInput.Rows[e.RowIndex].Cells["chkDataType"].Value));
        }

        protected virtual void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDataType != null && gridViewADInput.CurrentRow != null)
            {
                // Reads SelectedValue from the open editor, which already holds the new format
                // before the cell commits. Min and Max therefore lock or unlock while the list is
                // still open.
                UpdateAnalogInputCtrl(gridViewADInput.CurrentRow.Index, Convert.ToString(cmbDataType.SelectedValue));
            }
        }

        protected virtual void gridViewADInput_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        protected virtual void dgvAnalogOutputs_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        protected virtual void aoCmbSignalType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void aoCmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void dgvAnalogOutputs_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        protected virtual void dgvAnalogOutputs_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        #endregion
    }
}
