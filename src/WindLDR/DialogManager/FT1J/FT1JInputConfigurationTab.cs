/*
 * Sets up the FT1J version of the input configuration tab. It cuts the inherited input-filter grid
 * down to seven columns and fills it with eight editable filter-time combo cells. It also builds
 * two analog/digital input rows, each with its own option tables. SetData loads a FAS_FT1J object
 * into the grids and controls, and GetData writes them back; both walk the editable filter cells
 * in the same row-by-row order, so the grid layout and the order of the InputFilters entries must
 * stay in step. Special-input groups and high-speed-counter parameter groups pass between the
 * object and the base-class arrays unchanged.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DialogManager.FT2ATouch;

namespace WindLDR.DialogManager.FT1J
{
    /// <summary>
    /// FT1J의 입출력 설정창과 관련된 클래스
    /// </summary>
    internal class FT1JInputConfigurationTab : InputConfigurationTab
    {
        /// <summary>
        /// Builds the FT1J filter grid from the inherited grid. The filter rows are then filled
        /// directly rather than left to a later call.
        /// </summary>
        public FT1JInputConfigurationTab()
            : base()
        {
            // The first seven columns are captured before Clear, which detaches them. Re-adding
            // them leaves exactly columns 0 to 6, the label column plus six filter cells, and
            // drops any later columns. This needs the inherited grid to have at least seven
            // columns.
            DataGridViewColumn[] columns = new DataGridViewColumn[]
                {
                    inputFilters.Columns[0], inputFilters.Columns[1], inputFilters.Columns[2], inputFilters.Columns[3], 
                    inputFilters.Columns[4], inputFilters.Columns[5], inputFilters.Columns[6]
                };

            inputFilters.Columns.Clear();
            inputFilters.Columns.AddRange(columns);
            inputFilters.Width = 460;
            InitializeInputFiltersForFT1J();
        }

        /// <summary>
        /// 입력 필터를 초기화 시킨다.
        /// </summary>
        protected override void InitializeInputFilters()
        {
            // Sends the base initialization to the FT1J layout, so any call through this override
            // produces the same grid as the constructor.
            InitializeInputFiltersForFT1J();
        }

        /// <summary>
        /// Clears and rebuilds every row of the filter grid, so calling it again discards earlier
        /// selections. Column 0 holds a read-only row label. Only cells whose input index i*12+j is
        /// at most 14 are editable; each offers the same fourteen filter times and starts at "3".
        /// </summary>
        protected void InitializeInputFiltersForFT1J()
        {
            // Each pair is the stored value, which GetData parses to a byte, and its localized
            // label. Index 1 ("3") is the default for editable cells.
            string[,] filterItems = new string[,]
            {
                { "0", XMLResourceManager.Default.GetMLString("IDS_0_MS") },
                { "3", XMLResourceManager.Default.GetMLString("IDS_3_MS") },
                { "4", XMLResourceManager.Default.GetMLString("IDS_4_MS") },
                { "5", XMLResourceManager.Default.GetMLString("IDS_5_MS") },
                { "6", XMLResourceManager.Default.GetMLString("IDS_6_MS") },
                { "7", XMLResourceManager.Default.GetMLString("IDS_7_MS") },
                { "8", XMLResourceManager.Default.GetMLString("IDS_8_MS") },
                { "9", XMLResourceManager.Default.GetMLString("IDS_9_MS") },
                { "10", XMLResourceManager.Default.GetMLString("IDS_10_MS") },
                { "11", XMLResourceManager.Default.GetMLString("IDS_11_MS") },
                { "12", XMLResourceManager.Default.GetMLString("IDS_12_MS") },
                { "13", XMLResourceManager.Default.GetMLString("IDS_13_MS") },
                { "14", XMLResourceManager.Default.GetMLString("IDS_14_MS") },
                { "15", XMLResourceManager.Default.GetMLString("IDS_15_MS") },
            };

            // This table is only a template; each editable cell below gets its own copy via
            // dt.Copy().
            DataTable dt = new DataTable();
            dt.Columns.Add("Value", typeof(string));
            dt.Columns.Add("Display", typeof(string));

            for (int i = 0; i < filterItems.GetLength(0); i++)
            {
                DataRow dr = dt.NewRow();
                dr["Value"] = filterItems[i, 0];
                dr["Display"] = filterItems[i, 1];
                dt.Rows.Add(dr);
            }

            dt.AcceptChanges();

            // rowCount rounds up. With 14 inputs, 14 / 12 = 1, plus 1 for the remainder of 2,
            // gives 2 rows.
            int maxInputNo = 14;
            int rowCount = maxInputNo / 12 + ((maxInputNo % 12 != 0) ? 1 : 0);
            inputFilters.Rows.Clear();

            // 표에 넣을 행들을 만든다.
            for (int i = 0; i < rowCount; i++)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.DefaultCellStyle.BackColor
                    = dataGridViewRow.DefaultCellStyle.SelectionBackColor = Color.White;
                dataGridViewRow.DefaultCellStyle.ForeColor = dataGridViewRow.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
                dataGridViewRow.Resizable = DataGridViewTriState.False;
                dataGridViewRow.Height = 21;
                inputFilters.Rows.Add(dataGridViewRow);
            }

            // 열의 하위항목들을 채운다.
            for (int i = 0; i < inputFilters.Rows.Count; i++)
            {
                // The label is the resource prefix followed by the row's first index padded to
                // four digits: 0000 for row 0 and 0012 for row 1.
                inputFilters.Rows[i].Cells[0].Value = XMLResourceManager.Default.GetMLString("IDS_INPUT_CHARACTER_I") + (i * 12).ToString("0000");
                inputFilters.Rows[i].Cells[0].Style.BackColor = Color.Silver;
                inputFilters.Rows[i].Cells[0].ReadOnly = true;
                inputFilters.Rows[i].Frozen = true;
                for (int j = 0; j < inputFilters.Columns.Count; j++)
                {
                    if (j == 0)
                    {
                        // The label cell is marked read-only again here; SetData and GetData rely
                        // on ReadOnly to skip it.
                        inputFilters.Rows[i].Cells[j].Style.BackColor = Color.Silver;
                        inputFilters.Rows[i].Cells[j].ReadOnly = true;
                    }
                    else if ((i * 12) + j > maxInputNo || (i == 0 && (i * 12) + j > 6))
                    {
                        // Cells beyond input 14 are blanked, hidden and locked. Row 0 has j = 1 to
                        // 6, all at most 14, so all six stay editable. Row 1 gives 12+1 = 13 and
                        // 12+2 = 14 editable, while j = 3 to 6 reach 15 to 18 and are locked,
                        // leaving eight editable cells in all. With seven columns j never passes
                        // 6, so the row-0 limit of 6 changes nothing here.
                        inputFilters.Rows[i].Cells[j].Style.BackColor = Color.Silver;
                        ((DataGridViewComboBoxCell)inputFilters.Rows[i].Cells[j]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        ((DataGridViewComboBoxCell)inputFilters.Rows[i].Cells[j]).Value = string.Empty;
                        ((DataGridViewComboBoxCell)inputFilters.Rows[i].Cells[j]).ReadOnly = true;
                    }
                    else
                    {
                        // comboboxCell에 DataSource를 대입할 때는 Reference형이기 때문에 각각의 객체로 넣어주어야 한다.
                        // clone, copy라벨이 붙어있는건 해당 데이터를 복사해서 대입한다.
                        ((DataGridViewComboBoxCell)inputFilters.Rows[i].Cells[j]).DataSource = dt.Copy();
                        ((DataGridViewComboBoxCell)inputFilters.Rows[i].Cells[j]).DisplayMember = "Display";
                        ((DataGridViewComboBoxCell)inputFilters.Rows[i].Cells[j]).ValueMember = "Value";
                        ((DataGridViewComboBoxCell)inputFilters.Rows[i].Cells[j]).Value = filterItems[1, 0];
                    }
                }
            }
            AdjustSize(inputFilters);
        }

        #region Analog Inputs

        /// <summary>
        /// analog inputs 초기화
        /// </summary>
        protected override void InitializeAnalogInputs()
        {
            lblAnalogDigitalInputs.Text = XMLResourceManager.Default.GetMLString("IDS_ANALOG_DIGITAL", "Analog/Digital Inputs");
            lblAnalogDigitalInputs.Tag = string.Empty;

            // These are the values the type combo cells store: 0 is Digital and 1 is Analog.
            // GetData writes Digital as signal type 2.
            adTypeItems = new ItemData[]
            {
                new ItemData(GetResourceString("INPUT_SETTING_DIGITAL_01", "Digital"), 0),
                new ItemData(GetResourceString("INPUT_SETTING_ANALOG_01", "Analog"), 1),
            };

            // Only signal types 0 and 1 are offered here; 2 is the value SetData treats as a
            // digital channel.
            signalTypeItems = new ItemData[]
            {
                new ItemData(GetResourceString("SIGNALTYPE_0", "0 to 10V DC"), 0),
                new ItemData(GetResourceString("SIGNALTYPE_1", "4 to 20mA DC"), 1),
            };

            dataTypeItems = new ItemData[]
            {
                new ItemData(GetResourceString("ANALOG_INPUT_DATA_TYPE_BINARY", "Binary data"), 0),
                new ItemData(GetResourceString("ANALOG_INPUT_DATA_TYPE_OPTIONAL_RANGE", "Optional range"), 1),
            };

            gridViewADInput.ShowCellToolTips = false;
            // Called before the width and header settings below, which include the cmbADTypeColumn
            // column.
            InsertADTypeColumn();

            gridViewADInput.Columns["AnalogDigitalAddress"].Width = 80;
            gridViewADInput.Columns["cmbADTypeColumn"].Width = 80;
            gridViewADInput.Columns["AnalogDigitalAddress"].HeaderText = GetResourceString("ANALOG_DIGITAL_ADDRESS_0", "Address");
            gridViewADInput.Columns["cmbADTypeColumn"].HeaderText = GetResourceString("ANALOG_DIGITAL_TYPE_0", "Type");
            gridViewADInput.Columns["AnalogDigitalType"].HeaderText = GetResourceString("ANALOG_INPUT_FILTER_01", "Filter (times)");
            gridViewADInput.Columns["Type"].HeaderText = GetResourceString("SIGNAL_TYPE_0", "Signal Type");
            gridViewADInput.Columns["chkDataType"].HeaderText = GetResourceString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
            gridViewADInput.Columns["Min"].HeaderText = GetResourceString("MIN_0", "Min.");
            gridViewADInput.Columns["Max"].HeaderText = GetResourceString("MAX_0", "Max.");
            gridViewADInput.Columns["Data"].HeaderText = GetResourceString("ANALOG_INPUT_DATA", "Data");
            gridViewADInput.Columns["Status"].HeaderText = GetResourceString("ANALOG_INPUT_STATUS", "Status");

            // One row per analog input channel. SetData and GetData address rows 0 and 1 directly
            // by index.
            for (int i = 0; i < 2; i++)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.DefaultCellStyle.BackColor
                    = dataGridViewRow.DefaultCellStyle.SelectionBackColor = EnabledBackColor;
                dataGridViewRow.DefaultCellStyle.ForeColor
                    = dataGridViewRow.DefaultCellStyle.SelectionForeColor = EnabledFontColor;
                dataGridViewRow.Resizable = DataGridViewTriState.False;
                dataGridViewRow.Height = 21;
                gridViewADInput.Rows.Add(dataGridViewRow);
            }

            // Row i shows "I12 (AI0)" for i = 0 and "I13 (AI1)" for i = 1.
            for (int i = 0; i < gridViewADInput.Rows.Count; i++)
            {
                // A/D Input Address 입력
                gridViewADInput.Rows[i].Cells["AnalogDigitalAddress"].Value = string.Format("I{0} (AI{1})", 12 + i, i);
                gridViewADInput.Rows[i].Cells["AnalogDigitalAddress"].Style.BackColor = DisabledBackColor;
                gridViewADInput.Rows[i].Cells["AnalogDigitalAddress"].ReadOnly = true;

                // cmbAD 콤보박스 item 설정
                DataTable cmbADData = new DataTable();
                // Each row builds its own DataTable for every combo column instead of sharing one,
                // matching the per-cell copies in the filter grid.
                cmbADData.Columns.Add("Display", typeof(string));
                cmbADData.Columns.Add("Value", typeof(int));

                foreach (ItemData data in adTypeItems)
                {
                    DataRow dr = cmbADData.NewRow();
                    dr["Display"] = data.Display;
                    dr["Value"] = data.Value;
                    cmbADData.Rows.Add(dr);
                }

                cmbADData.AcceptChanges();

                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["cmbADTypeColumn"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["cmbADTypeColumn"]).DataSource = cmbADData;
                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["cmbADTypeColumn"]).DisplayMember = "Display";
                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["cmbADTypeColumn"]).ValueMember = "Value";
                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["cmbADTypeColumn"]).Value = 0;
                // Stored as a byte. GetData parses its text back with byte.Parse, so edited values
                // must stay within 0 to 255.
                gridViewADInput.Rows[i].Cells["AnalogDigitalType"].Value = (byte)0x0A; // default value

                DataTable cmbData = new DataTable();
                cmbData.Columns.Add("Display", typeof(string));
                cmbData.Columns.Add("Value", typeof(int));

                foreach (ItemData data in signalTypeItems)
                {
                    DataRow dr = cmbData.NewRow();
                    dr["Display"] = data.Display;
                    dr["Value"] = data.Value;
                    cmbData.Rows.Add(dr);
                }

                cmbData.AcceptChanges();

                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["Type"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["Type"]).DataSource = cmbData;
                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["Type"]).DisplayMember = "Display";
                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["Type"]).ValueMember = "Value";
                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["Type"]).Value = 0;

                DataTable chkData = new DataTable();
                chkData.Columns.Add("Display", typeof(string));
                chkData.Columns.Add("Value", typeof(int));

                foreach (ItemData data in dataTypeItems)
                {
                    DataRow dr = chkData.NewRow();
                    dr["Display"] = data.Display;
                    dr["Value"] = data.Value;
                    chkData.Rows.Add(dr);
                }

                chkData.AcceptChanges();

                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["chkDataType"]).DataSource = chkData;
                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["chkDataType"]).DisplayMember = "Display";
                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["chkDataType"]).ValueMember = "Value";
                ((DataGridViewComboBoxCell)gridViewADInput.Rows[i].Cells["chkDataType"]).Value = 0;

                // Min, Max정하기
                int min, max;
                // Default min and max come per channel from the PLC-type helper. SetData
                // overwrites them only for channels loaded as analog.
                PLCTypeDependentFunctionality.Instance.GetConfigurableResolutionForAIBinaryData(i, out min, out max);

                gridViewADInput.Rows[i].Cells["Min"].Value = min;
                gridViewADInput.Rows[i].Cells["Max"].Value = max;
                // Data and Status are display-only cells, left blank here.
                gridViewADInput.Rows[i].Cells["Data"].Style.BackColor = DisabledBackColor;
                gridViewADInput.Rows[i].Cells["Data"].Style.ForeColor = EnabledFontColor;
                gridViewADInput.Rows[i].Cells["Data"].Value = string.Empty;
                gridViewADInput.Rows[i].Cells["Status"].Style.BackColor = DisabledBackColor;
                gridViewADInput.Rows[i].Cells["Status"].Style.ForeColor = EnabledFontColor;
                gridViewADInput.Rows[i].Cells["Status"].Value = string.Empty;

                gridViewADInput.Rows[i].Frozen = true;
            }

            AdjustSize(gridViewADInput);
        }

        #endregion

        /// <summary>
        /// Copies objFAS into the tab and always returns true. A failing index or conversion throws
        /// instead of returning false.
        /// </summary>
        public bool SetData(FAS_FT1J objFAS)
        {
            // Base slots 0 to 4 map to groups 1 to 5; GetData assigns them back in the same order.
            specialInputs[0] = objFAS.SpecialInputGroup1;
            specialInputs[1] = objFAS.SpecialInputGroup2;
            specialInputs[2] = objFAS.SpecialInputGroup3;
            specialInputs[3] = objFAS.SpecialInputGroup4;
            specialInputs[4] = objFAS.SpecialInputGroup5;

            // CopyTo fills each existing base array from index 0, so every destination must be at
            // least as long as its source group.
            objFAS.ListHSCParametersGroup1.CopyTo(listHscParameters[0], 0);
            objFAS.ListHSCParametersGroup2.CopyTo(listHscParameters[1], 0);
            objFAS.ListHSCParametersGroup3.CopyTo(listHscParameters[2], 0);
            objFAS.ListHSCParametersGroup4.CopyTo(listHscParameters[3], 0);
            objFAS.ListHSCParametersGroup5.CopyTo(listHscParameters[4], 0);

            #region Input Setting
            // n walks objFAS.InputFilters in the order editable cells appear, left to right and
            // row by row. With the layout above, entries 0 to 5 go to row 0 and entries 6 and 7 to
            // row 1. Label and locked cells are ReadOnly and use no entry. ToString turns each
            // byte into text such as "3" that matches the Value column.
            int n = 0;
            foreach (DataGridViewRow row in inputFilters.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (!cell.ReadOnly)
                        cell.Value = objFAS.InputFilters[n++].ToString();
                }
            }
            #endregion

            #region A/D Settings

            // Indexes 0 and 1 of these arrays match grid rows 0 and 1.
            byte[] adFilter = new byte[]
            {
                objFAS.FilterForAI0,
                objFAS.FilterForAI1
            };

            // ToInt16 reads the first two bytes of each stored array in the machine's byte order.
            Int16[] adMin = new Int16[]
            {
                BitConverter.ToInt16(objFAS.MinForAI0, 0),
                BitConverter.ToInt16(objFAS.MinForAI1, 0),
            };

            Int16[] adMax = new Int16[]
            {
                BitConverter.ToInt16(objFAS.MaxForAI0, 0),
                BitConverter.ToInt16(objFAS.MaxForAI1, 0),
            };

            for (int i = 0; i < 2; i++)
            {
                // Signal type 2 marks a channel used as digital. Only the type combo is set, and
                // the other cells keep whatever they held. Any other value loads the channel as
                // analog with its stored filter, signal type, data format and range.
                if (objFAS.GetSignalTypeForAIn(i) == 2)
                {
                    ((DataGridViewComboBoxCell)gridViewADInput["cmbADTypeColumn", i]).Value = 0;
                }
                else
                {
                    ((DataGridViewComboBoxCell)gridViewADInput["cmbADTypeColumn", i]).Value = 1;
                    gridViewADInput["AnalogDigitalType", i].Value = adFilter[i];
                    ((DataGridViewComboBoxCell)gridViewADInput["Type", i]).Value = objFAS.GetSignalTypeForAIn(i);
                    ((DataGridViewComboBoxCell)gridViewADInput["chkDataType", i]).Value = objFAS.GetDataTypeForAIn(i);
                    gridViewADInput["Min", i].Value = adMin[i];
                    gridViewADInput["Max", i].Value = adMax[i];
                }
            }
            #endregion

            #region System Settings

            #region Timer Interrupt Settings

            // A stored interval of 0 means the user timer interrupt is off; any other value turns
            // it on with that interval.
            Int16 timerInterval = BitConverter.ToInt16(objFAS.TimerInterruptIntervals, 0);

            if (timerInterval == 0)
            {
                // The chained assignment sets all three properties to false. The spinner shows 10
                // while disabled.
                chkUserTimerInterrupt.Checked = lblInterval.Enabled = nudTimerInterval.Enabled = false;
                nudTimerInterval.Value = 10;
            }
            else
            {
                chkUserTimerInterrupt.Checked = lblInterval.Enabled = nudTimerInterval.Enabled = true;
                // NumericUpDown throws ArgumentOutOfRangeException if the stored interval lies
                // outside the spinner's Minimum and Maximum.
                nudTimerInterval.Value = timerInterval;
            }

            #endregion

            #region Analog Output Settings

            // aoMin and aoMax hold two entries, so dgvAnalogOutputs must have at most two rows, or
            // the loop below indexes past them.
            Int16[] aoMin = new Int16[]
            {
                BitConverter.ToInt16(objFAS.MinForAQ0, 0),
                BitConverter.ToInt16(objFAS.MinForAQ1, 0)
            };

            Int16[] aoMax = new Int16[]
            {
                BitConverter.ToInt16(objFAS.MaxForAQ0, 0),
                BitConverter.ToInt16(objFAS.MaxForAQ1, 0)
            };

            for (int i = 0; i < dgvAnalogOutputs.RowCount; i++)
            {
                DataGridViewRow row = dgvAnalogOutputs.Rows[i];

                ((DataGridViewComboBoxCell)row.Cells["AOSignalType"]).Value = objFAS.GetSignalTypeForAQn(i);
                ((DataGridViewComboBoxCell)row.Cells["AODataType"]).Value = objFAS.GetDataTypeForAQn(i);
                row.Cells["AOMin"].Value = aoMin[i];
                row.Cells["AOMax"].Value = aoMax[i];
            }

            #endregion

            #endregion

            UpdateControl();

            return true;
        }

        /// <summary>
        /// Writes the tab back into objFAS and always returns true. Cell text that does not parse
        /// makes byte.Parse, int.Parse or Int16.Parse throw instead.
        /// </summary>
        public bool GetData(FAS_FT1J objFAS)
        {
            objFAS.SpecialInputGroup1 = specialInputs[0];
            objFAS.SpecialInputGroup2 = specialInputs[1];
            objFAS.SpecialInputGroup3 = specialInputs[2];
            objFAS.SpecialInputGroup4 = specialInputs[3];
            objFAS.SpecialInputGroup5 = specialInputs[4];

            listHscParameters[0].CopyTo(objFAS.ListHSCParametersGroup1, 0);
            listHscParameters[1].CopyTo(objFAS.ListHSCParametersGroup2, 0);
            listHscParameters[2].CopyTo(objFAS.ListHSCParametersGroup3, 0);
            listHscParameters[3].CopyTo(objFAS.ListHSCParametersGroup4, 0);
            listHscParameters[4].CopyTo(objFAS.ListHSCParametersGroup5, 0);

            #region Input Setting

            // Reset para
            for (int i = 0; i < 8; i++)
            {
                // Entries 0 to 7 are first set to 0x03, the same "3" that editable cells start
                // with. The loop below then overwrites one entry per editable cell: eight with the
                // current layout.
                objFAS.InputFilters[i] = 0x03;
            }

            // Same row-by-row order as SetData, so a value loaded into a cell returns to the entry
            // it came from.
            int n = 0;
            foreach (DataGridViewRow row in inputFilters.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (!cell.ReadOnly)
                        objFAS.InputFilters[n++] = byte.Parse(cell.Value.ToString());
                }
            }

            #endregion

            #region A/D Settings

            // Filter cells hold either a byte or its text, and parsing via ToString handles both.
            objFAS.FilterForAI0 = byte.Parse(gridViewADInput["AnalogDigitalType", 0].Value.ToString());
            objFAS.FilterForAI1 = byte.Parse(gridViewADInput["AnalogDigitalType", 1].Value.ToString());

            for (int i = 0; i < 2; i++)
            {
                // 아날로그/디지탈 선택값에 따른 SignalType 설정
                if ((int)gridViewADInput["cmbADTypeColumn", i].Value == 0)
                {
                    // Digital (combo value 0) is stored as signal type 2, which SetData reads back
                    // as digital. Analog stores the selected type 0 or 1. The (int) cast needs the
                    // combo cell to hold a boxed int, as the item tables and SetData supply. The
                    // data format is written in both cases.
                    objFAS.SetSignalTypeForAIn(i, 2);
                }
                else
                {
                    objFAS.SetSignalTypeForAIn(i, Convert.ToByte(((DataGridViewComboBoxCell)gridViewADInput["Type", i]).Value.ToString()));
                }
                // 데이터 형식 설정
                objFAS.SetDataTypeForAIn(i, Convert.ToByte(((DataGridViewComboBoxCell)gridViewADInput["chkDataType", i]).Value.ToString()));
            }

            // Min and max text is parsed as int and stored as that int's bytes; text outside the
            // int range makes int.Parse throw.
            objFAS.MinForAI0 = BitConverter.GetBytes(int.Parse(gridViewADInput["Min", 0].Value.ToString()));
            objFAS.MinForAI1 = BitConverter.GetBytes(int.Parse(gridViewADInput["Min", 1].Value.ToString()));
            objFAS.MaxForAI0 = BitConverter.GetBytes(int.Parse(gridViewADInput["Max", 0].Value.ToString()));
            objFAS.MaxForAI1 = BitConverter.GetBytes(int.Parse(gridViewADInput["Max", 1].Value.ToString()));

            #endregion

            #region System Settings
            #region Timer Interupt Setting

            // When checked, the spinner value is stored as the interval. When unchecked, the first
            // two bytes are cleared, which SetData reads back as interval 0 and therefore as
            // disabled.
            if (chkUserTimerInterrupt.Checked)
            {
                objFAS.TimerInterruptIntervals = BitConverter.GetBytes(int.Parse(nudTimerInterval.Value.ToString()));
            }
            else
            {
                objFAS.TimerInterruptIntervals[0] = objFAS.TimerInterruptIntervals[1] = 0x00;
            }

            #endregion

            #region Analog Output Setting
            // setMin and setMax map a row index to the matching AQ field and ignore any other
            // index. Each stores the two bytes of an Int16.
            Action<int, Int16> setMin = (address, value) =>
                {
                    byte[] bytes = BitConverter.GetBytes(value);
                    switch (address)
                    {
                        case 0: objFAS.MinForAQ0 = bytes; break;
                        case 1: objFAS.MinForAQ1 = bytes; break;
                    }
                };

            Action<int, Int16> setMax = (address, value) =>
                {
                    byte[] bytes = BitConverter.GetBytes(value);
                    switch (address)
                    {
                        case 0: objFAS.MaxForAQ0 = bytes; break;
                        case 1: objFAS.MaxForAQ1 = bytes; break;
                    }
                };

            for (int i = 0; i < dgvAnalogOutputs.RowCount; i++)
            {
                // A NotUsed row ignores its grid cells and stores fixed values. Unboxing to
                // EnumAOSignalType needs the cell to hold a boxed int of the enum's underlying
                // type.
                if ((EnumAOSignalType)dgvAnalogOutputs["AOSignalType", i].Value == EnumAOSignalType.NotUsed)
                {
                    objFAS.SetSignalTypeForAQn(i, 0x02);
                    objFAS.SetDataTypeForAQn(i, 0x00);
                    setMin(i, 0); //If it's Not Used, Min and Max Value is 0 and 4095.
                    setMax(i, 4095);
                }
                else
                {
                    int signalType = (int)dgvAnalogOutputs["AOSignalType", i].Value;
                    objFAS.SetSignalTypeForAQn(i, (byte)signalType);
                    int dataType = (int)dgvAnalogOutputs["AODataType", i].Value;
                    objFAS.SetDataTypeForAQn(i, (byte)dataType);
                    // Int16.Parse throws for text outside -32768 to 32767, so larger limits
                    // entered in the grid stop the save.
                    setMin(i, Int16.Parse(dgvAnalogOutputs["AOMin", i].Value.ToString()));
                    setMax(i, Int16.Parse(dgvAnalogOutputs["AOMax", i].Value.ToString()));
                }
            }
            #endregion

            #endregion

            return true;
        }
    }
}
