/*
 * Configures the input settings tab for the FC6A book dialog on top of a base input configuration
 * control, and moves values between the tab and an FAS_FC6A_Book object. The current PLC type and
 * the two-phase HSC x6 mode decide the filter counts, the analog input ranges and the choices in
 * each group's combo box. SetData loads the object's group modes, counter parameter bytes,
 * filters, analog settings and timer interrupt interval into the controls. GetData writes them
 * back, and ValidateData checks each analog minimum against its maximum. SetData and GetData copy
 * through the six buffers that InitializeSpecialInputs adds, so that method must run before either
 * of them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
namespace WindLDR.DialogManager.FC6ABook
{
    /// <summary>
    /// The constructor passes the base class whether the PLC is FC6AWHA in two-phase HSC x6 mode,
    /// and InitializeSpecialInputs tests the same condition to choose the dual-phase layout.
    /// </summary>
    class InputConfigurationTab : UctrlInputConfiguration
    {
        #region Constructors

        /// <summary>
        /// Param less Constructor
        /// </summary>
        public InputConfigurationTab()
            : base(GlobalFunctions.PLCType == EnumPLCTypes.FC6AWHA && GlobalObjects.TwoPhaseHSCx6Mode)
        {

        }

        #endregion

        /// <summary>
        /// This method initializes the input filters
        /// by calling the base's classes' initialize method.
        /// if uctrl discrete inputs should be set to true
        /// </summary>
        protected override void InitializeInputFilters()
        {
            // FC6A gets 7 and false; FC6AWHA and every other PLC type fall through to 17 and true.
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A:
                    {
                        InitializeInputFilters(7, false);
                        break;
                    }

                case EnumPLCTypes.FC6AWHA:
                default:
                    {
                        InitializeInputFilters(17, true);
                        break;
                    }
            }
        }

        /// <summary>
        /// This method initializes the AI's
        /// </summary>
        protected override void InitializeAnalogInputs()
        {
            // Both branches set the same values: a binary maximum of 0xFA0 (4000) and an optional
            // range of -32768 to 32767, the full signed 16-bit range that SetData reads back with
            // BitConverter.ToInt16.
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A:
                    {
                        this.AI1BinaryMax = 0xFA0;
                        this.AI1OptionalMin = -32768;
                        this.AI1OptionalMax = 32767;
                        break;
                    }

                case EnumPLCTypes.FC6AWHA:
                default:
                    {
                        this.AI1BinaryMax = 0xFA0;
                        this.AI1OptionalMin = -32768;
                        this.AI1OptionalMax = 32767;
                        break;
                    }
            }
            // The fields above are assigned before the base call, so the base initialization runs
            // with them already set.
            base.InitializeAnalogInputs();
        }

        protected override void InitializeSpecialInputs()
        {
            // One 16-byte buffer is added for each of the six groups, indexed 0 to 5 like the
            // combo box Tags, and SetData and GetData copy into and out of these buffers by that
            // index.
            for (int i = 0; i < 6; i++)
            {
                listHscParameters.Add(new byte[16]);
            }
            // In dual-phase mode all six groups are relabelled and offer only normal input or a
            // two-phase counter, and the early return keeps the five-entry lists below from being
            // added.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6AWHA && GlobalObjects.TwoPhaseHSCx6Mode)
            {
                this.grpBoxGroup1.Text = XMLResourceManager.Default.GetMLString("GROUP1_INPUT_CONFIGURATION_DUAL_PHASE");
                this.grpBoxGroup1.Tag = "TXT=GROUP1_INPUT_CONFIGURATION_DUAL_PHASE";
                this.grpBoxGroup2.Text = XMLResourceManager.Default.GetMLString("GROUP2_INPUT_CONFIGURATION_DUAL_PHASE");
                this.grpBoxGroup2.Tag = "TXT=GROUP2_INPUT_CONFIGURATION_DUAL_PHASE";
                this.grpBoxGroup3.Text = XMLResourceManager.Default.GetMLString("GROUP3_INPUT_CONFIGURATION_DUAL_PHASE");
                this.grpBoxGroup3.Tag = "TXT=GROUP3_INPUT_CONFIGURATION_DUAL_PHASE";
                this.grpBoxGroup4.Text = XMLResourceManager.Default.GetMLString("GROUP4_INPUT_CONFIGURATION_DUAL_PHASE");
                this.grpBoxGroup4.Tag = "TXT=GROUP4_INPUT_CONFIGURATION_DUAL_PHASE";
                this.grpBoxGroup5.Text = XMLResourceManager.Default.GetMLString("GROUP5_INPUT_CONFIGURATION_DUAL_PHASE");
                this.grpBoxGroup5.Tag = "TXT=GROUP5_INPUT_CONFIGURATION_DUAL_PHASE";
                this.grpBoxGroup6.Text = XMLResourceManager.Default.GetMLString("GROUP6_INPUT_CONFIGURATION_DUAL_PHASE");
                this.grpBoxGroup6.Tag = "TXT=GROUP6_INPUT_CONFIGURATION_DUAL_PHASE";

                string[] dualPhaseItems = new string[] {
               XMLResourceManager.Default.GetMLString("IDS_NORMAL_INPUT"),
               XMLResourceManager.Default.GetMLString("IDS_TWO_PHASE_HIGH_SPEED_COUNTER")
          };
                // Each Tag holds the zero-based group index, which matches the slots of
                // specialInputs and listHscParameters.
                this.cmbGroup1.Tag = 0;
                Utility.AddItemsToComboBox(this.cmbGroup1, dualPhaseItems);
                this.cmbGroup2.Tag = 1;
                Utility.AddItemsToComboBox(this.cmbGroup2, dualPhaseItems);
                this.cmbGroup3.Tag = 2;
                Utility.AddItemsToComboBox(this.cmbGroup3, dualPhaseItems);
                this.cmbGroup4.Tag = 3;
                Utility.AddItemsToComboBox(this.cmbGroup4, dualPhaseItems);
                this.cmbGroup5.Tag = 4;
                Utility.AddItemsToComboBox(this.cmbGroup5, dualPhaseItems);
                this.cmbGroup6.Tag = 5;
                Utility.AddItemsToComboBox(this.cmbGroup6, dualPhaseItems);
                return;
            }

            // Outside dual-phase mode, FC6AWHA relabels only group 3, with a fallback text in case
            // the resource string is not found.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6AWHA)
            {
                this.grpBoxGroup3.Text = XMLResourceManager.Default.GetMLString("GROUP3_INPUT_CONFIGURATION_1", "Group 3 (I3, I13):");
                this.grpBoxGroup3.Tag = "TXT=GROUP3_INPUT_CONFIGURATION_1";
            }

            // All three lists have five entries in the same order, so a selected index names the
            // same mode in every group and only the counter wording differs; groups 1 and 5 use
            // groupOneItems, group 3 uses groupThreeItems, and groups 2, 4 and 6 use this list.
            specialInputsItems = new string[]
            {
                XMLResourceManager.Default.GetMLString("IDS_NORMAL_INPUT"),
                XMLResourceManager.Default.GetMLString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER"),
                XMLResourceManager.Default.GetMLString("IDS_CATCH_INPUT"),
                XMLResourceManager.Default.GetMLString("IDS_INTERRUPT_INPUT"),
                XMLResourceManager.Default.GetMLString("IDS_FREQUENCY_MEASUREMENT")
            };
            var groupOneItems = new string[]
            {
               XMLResourceManager.Default.GetMLString("IDS_NORMAL_INPUT"),
               XMLResourceManager.Default.GetMLString("IDS_TWO_SINGLE_PHASE_HIGH_SPEED_COUNTER"),
               XMLResourceManager.Default.GetMLString("IDS_CATCH_INPUT"),
               XMLResourceManager.Default.GetMLString("IDS_INTERRUPT_INPUT"),
               XMLResourceManager.Default.GetMLString("IDS_FREQUENCY_MEASUREMENT")
            };
            // The counter entry reads as two single-phase counters for FC6AWHA or when IsFC6A
            // holds, and as one single-phase counter otherwise.
            var groupThreeItems = new string[]
            {
               XMLResourceManager.Default.GetMLString("IDS_NORMAL_INPUT"),
               (GlobalFunctions.PLCType == EnumPLCTypes.FC6AWHA || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) ? XMLResourceManager.Default.GetMLString("IDS_TWO_SINGLE_PHASE_HIGH_SPEED_COUNTER") : XMLResourceManager.Default.GetMLString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER"),
               XMLResourceManager.Default.GetMLString("IDS_CATCH_INPUT"),
               XMLResourceManager.Default.GetMLString("IDS_INTERRUPT_INPUT"),
               XMLResourceManager.Default.GetMLString("IDS_FREQUENCY_MEASUREMENT")
            };
            this.cmbGroup1.Tag = 0;
            Utility.AddItemsToComboBox(this.cmbGroup1, groupOneItems);
            this.cmbGroup2.Tag = 1;
            Utility.AddItemsToComboBox(this.cmbGroup2, specialInputsItems);
            this.cmbGroup3.Tag = 2;
            Utility.AddItemsToComboBox(this.cmbGroup3, groupThreeItems);
            this.cmbGroup4.Tag = 3;
            Utility.AddItemsToComboBox(this.cmbGroup4, specialInputsItems);
            this.cmbGroup5.Tag = 4;
            Utility.AddItemsToComboBox(this.cmbGroup5, groupOneItems);
            this.cmbGroup6.Tag = 5;
            Utility.AddItemsToComboBox(this.cmbGroup6, specialInputsItems);
        }

        /// <summary>
        /// Loads every control from objFAS and always returns true; a bad source value throws
        /// instead of returning false.
        /// </summary>
        public bool SetData(FAS_FC6A_Book objFAS)
        {
            specialInputs[0] = objFAS.SpecialInputGroup1;
            specialInputs[1] = objFAS.SpecialInputGroup2;
            specialInputs[2] = objFAS.SpecialInputGroup3;
            specialInputs[3] = objFAS.SpecialInputGroup4;
            specialInputs[4] = objFAS.SpecialInputGroup5;
            specialInputs[5] = objFAS.SpecialInputGroup6;
            // CopyTo writes into the existing 16-byte buffers, so a source array longer than 16
            // bytes throws ArgumentException.
            objFAS.ListHSCParametersGroup1.CopyTo(listHscParameters[0], 0);
            objFAS.ListHSCParametersGroup2.CopyTo(listHscParameters[1], 0);
            objFAS.ListHSCParametersGroup3.CopyTo(listHscParameters[2], 0);
            objFAS.ListHSCParametersGroup4.CopyTo(listHscParameters[3], 0);
            objFAS.ListHSCParametersGroup5.CopyTo(listHscParameters[4], 0);
            objFAS.ListHSCParametersGroup6.CopyTo(listHscParameters[5], 0);
            // j counts only editable cells, walking row by row and cell by cell, so InputFilters
            // is consumed in grid order with read-only cells skipped; for example, a row with one
            // read-only cell and three editable cells takes InputFilters[0], [1] and [2].
            int j = 0;
            foreach (DataGridViewRow row in inputFilters.Rows)
                foreach (DataGridViewCell item in row.Cells)
                    if (!item.ReadOnly)
                        item.Value = objFAS.InputFilters[j++].ToString();
            gridViewADInput.Rows[0].Cells[1].Value = objFAS.FilterForAI0;
            gridViewADInput.Rows[1].Cells[1].Value = objFAS.FilterForAI1;
            (gridViewADInput.Rows[0].Cells[3] as DataGridViewComboBoxCell).Value = objFAS.TypeForAI0.ToString();
            (gridViewADInput.Rows[1].Cells[3] as DataGridViewComboBoxCell).Value = objFAS.TypeForAI1.ToString();
            // Only the first two bytes of each array are read, as a signed 16-bit value in the
            // machine's byte order.
            gridViewADInput.Rows[0].Cells[4].Value = BitConverter.ToInt16(objFAS.MinForAI0, 0);
            gridViewADInput.Rows[1].Cells[4].Value = BitConverter.ToInt16(objFAS.MinForAI1, 0);
            gridViewADInput.Rows[0].Cells[5].Value = BitConverter.ToInt16(objFAS.MaxForAI0, 0);
            gridViewADInput.Rows[1].Cells[5].Value = BitConverter.ToInt16(objFAS.MaxForAI1, 0);
            // An interval of 0 means the timer interrupt is off: the checkbox is cleared, the
            // interval controls are disabled, and the spinner shows 10 as its default.
            short interval = BitConverter.ToInt16(objFAS.TimerInterruptIntervals, 0);
            if (interval == 0)
            {
                chkUserTimerInterrupt.Checked = lblInterval.Enabled = nudTimerInterval.Enabled = false;
                nudTimerInterval.Value = 10;
            }
            else
            {
                chkUserTimerInterrupt.Checked = lblInterval.Enabled = nudTimerInterval.Enabled = true;
                nudTimerInterval.Value = interval;
            }
            // Called only after every control above holds its loaded value.
            UpdateControl();
            return true;
        }

        /// <summary>
        /// Get data and stores in the objFAS
        /// </summary>
        public bool GetData(FAS_FC6A_Book objFAS)
        {
            objFAS.SpecialInputGroup1 = specialInputs[0];
            objFAS.SpecialInputGroup2 = specialInputs[1];
            objFAS.SpecialInputGroup3 = specialInputs[2];
            objFAS.SpecialInputGroup4 = specialInputs[3];
            objFAS.SpecialInputGroup5 = specialInputs[4];
            objFAS.SpecialInputGroup6 = specialInputs[5];
            listHscParameters[0].CopyTo(objFAS.ListHSCParametersGroup1, 0);
            listHscParameters[1].CopyTo(objFAS.ListHSCParametersGroup2, 0);
            listHscParameters[2].CopyTo(objFAS.ListHSCParametersGroup3, 0);
            listHscParameters[3].CopyTo(objFAS.ListHSCParametersGroup4, 0);
            listHscParameters[4].CopyTo(objFAS.ListHSCParametersGroup5, 0);
            listHscParameters[5].CopyTo(objFAS.ListHSCParametersGroup6, 0);
            // Before the grid is read, the first 8 (FC6A) or 16 (FC6AWHA) filter slots are reset
            // to 3, so any slot without an editable cell keeps 3; other PLC types skip the reset.
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A:
                    for (int i = 0; i < 8; i++)
                        objFAS.InputFilters[i] = 3;
                    break;

                case EnumPLCTypes.FC6AWHA:
                    for (int i = 0; i < 16; i++)
                        objFAS.InputFilters[i] = 3;
                    break;
            }
            // This uses the same editable-cell walk as SetData, so both methods read and write the
            // same InputFilters slots; byte.Parse throws on text that is not a number from 0 to
            // 255.
            int j = 0;
            foreach (DataGridViewRow row in inputFilters.Rows)
                foreach (DataGridViewCell item in row.Cells)
                    if (!item.ReadOnly)
                        objFAS.InputFilters[j++] = byte.Parse(item.Value.ToString());

            objFAS.FilterForAI0 = byte.Parse(gridViewADInput.Rows[0].Cells[1].Value.ToString());
            objFAS.FilterForAI1 = byte.Parse(gridViewADInput.Rows[1].Cells[1].Value.ToString());
            objFAS.TypeForAI0 = Convert.ToByte((gridViewADInput.Rows[0].Cells[3] as DataGridViewComboBoxCell).Value.ToString());
            objFAS.TypeForAI1 = Convert.ToByte((gridViewADInput.Rows[1].Cells[3] as DataGridViewComboBoxCell).Value.ToString());
            // GetBytes on an int replaces each array with four bytes, and SetData reads back only
            // the first two; on a little-endian machine -100 becomes 9C FF FF FF, and ToInt16 of
            // 9C FF gives -100 again.
            objFAS.MinForAI0 = BitConverter.GetBytes(int.Parse(gridViewADInput.Rows[0].Cells[4].Value.ToString()));
            objFAS.MinForAI1 = BitConverter.GetBytes(int.Parse(gridViewADInput.Rows[1].Cells[4].Value.ToString()));
            objFAS.MaxForAI0 = BitConverter.GetBytes(int.Parse(gridViewADInput.Rows[0].Cells[5].Value.ToString()));
            objFAS.MaxForAI1 = BitConverter.GetBytes(int.Parse(gridViewADInput.Rows[1].Cells[5].Value.ToString()));
            // When unchecked, only the first two bytes of the existing array are zeroed, which
            // SetData reads as interval 0 and so shows as disabled.
            if (chkUserTimerInterrupt.Checked)
                objFAS.TimerInterruptIntervals = BitConverter.GetBytes(int.Parse(nudTimerInterval.Value.ToString()));
            else
                objFAS.TimerInterruptIntervals[0] = objFAS.TimerInterruptIntervals[1] = 0;
            return true;
        }

        /// <summary>
        /// Rows are checked in order, AI0 then AI1; the first row whose minimum (column 4) exceeds
        /// its maximum (column 5) gets its minimum cell selected and highlighted, and the method
        /// returns false without checking the next row. Equal values pass, while a minimum of 500
        /// with a maximum of 100 fails.
        /// </summary>
        public bool ValidateData()
        {
            if (int.Parse(gridViewADInput.Rows[0].Cells[4].Value.ToString()) > int.Parse(gridViewADInput.Rows[0].Cells[5].Value.ToString()))
            {
                gridViewADInput.Rows[0].Cells[4].Selected = true;
                gridViewADInput.Rows[0].Cells[4].Style.SelectionBackColor = SystemColors.Highlight;
                return false;
            }
            if (int.Parse(gridViewADInput.Rows[1].Cells[4].Value.ToString()) > int.Parse(gridViewADInput.Rows[1].Cells[5].Value.ToString()))
            {
                gridViewADInput.Rows[1].Cells[4].Selected = true;
                gridViewADInput.Rows[1].Cells[4].Style.SelectionBackColor = SystemColors.Highlight;
                return false;
            }
            return true;
        }
    }
}
