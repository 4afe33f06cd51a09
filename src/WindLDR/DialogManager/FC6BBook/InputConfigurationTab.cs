/*
 * Moves the input settings of an FC6A function-area-settings object to and from the inherited
 * input configuration controls. These cover six special-input groups with their high-speed counter
 * parameter lists, per-point input filters, two analog input rows and the user timer interrupt.
 * The size of the filter grid depends on the PLC type. SetData and GetData walk the grid's
 * editable cells in the same row-by-row order, so each cell maps to one InputFilters index.
 * ValidateData compares the minimum and maximum of both analog rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager.FC6BBook
{
    class InputConfigurationTab : UctrlInputConfiguration
    {
        #region Constructor(s)
        public InputConfigurationTab()
            : base(false)
        {
        }
        #endregion Constructor(s)

        #region Method(s)

        /// <summary>
        /// Initializes the input filters data table by calling base method to decide
        /// whether to show or hide the extended input filter groups
        /// </summary>
        protected override void InitializeInputFilters()
        {
            // 
            // Decided based on PLC PType whether to show input filters for extended input points
            //
            switch (GlobalFunctions.PLCType)
            {
                // The 8-input model builds the filter grid with 7, and every other model,
                // including the 16-input one, with 17; the second argument is false in both cases.
                case EnumPLCTypes.FC6A_SERIAL_8I_8Qr_1:
                    this.InitializeInputFilters(7, false);
                    break;
                case EnumPLCTypes.FC6A_SERIAL_16I_16Qr_1:
                default:
                    this.InitializeInputFilters(17, false);
                    break;
            }
        }

        /// <summary>
        /// Sets the Received FAS into the UI
        /// </summary>
        /// <param name="objFAS"> Function Area Setting object</param>
        public bool SetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
        {
            // group of special input
            specialInputs[0] = objFAS.SpecialInputGroup1;
            specialInputs[1] = objFAS.SpecialInputGroup2;
            specialInputs[2] = objFAS.SpecialInputGroup3;
            specialInputs[3] = objFAS.SpecialInputGroup4;
            specialInputs[4] = objFAS.SpecialInputGroup5;
            specialInputs[5] = objFAS.SpecialInputGroup6;

            // Special IO...
            objFAS.ListHSCParametersGroup1.CopyTo(listHscParameters[0], 0);
            // Each CopyTo fills the existing base-class array from index 0, so every target must
            // be at least as long as its source.
            objFAS.ListHSCParametersGroup2.CopyTo(listHscParameters[1], 0);
            objFAS.ListHSCParametersGroup3.CopyTo(listHscParameters[2], 0);
            objFAS.ListHSCParametersGroup4.CopyTo(listHscParameters[3], 0);
            objFAS.ListHSCParametersGroup5.CopyTo(listHscParameters[4], 0);
            objFAS.ListHSCParametersGroup6.CopyTo(listHscParameters[5], 0);

            // Input Filters
            long i = 0;
            // Only editable cells consume filter values, in row then column order. If a row's
            // first cell is read-only and the next eight are editable, that row takes
            // InputFilters[0] to [7].
            foreach (DataGridViewRow row in this.inputFilters.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (!cell.ReadOnly)
                    {
                        cell.Value = objFAS.InputFilters[i++].ToString();
                    }
                }
            }

            // AD input
            this.gridViewADInput.Rows[0].Cells[1].Value = objFAS.FilterForAI0;
            this.gridViewADInput.Rows[1].Cells[1].Value = objFAS.FilterForAI1;
            (gridViewADInput.Rows[0].Cells[3] as DataGridViewComboBoxCell).Value = objFAS.TypeForAI0.ToString();
            (gridViewADInput.Rows[1].Cells[3] as DataGridViewComboBoxCell).Value = objFAS.TypeForAI1.ToString();
            // Minimum and maximum are read from the first two bytes of their arrays as Int16.
            this.gridViewADInput.Rows[0].Cells[4].Value = BitConverter.ToInt16(objFAS.MinForAI0, 0);
            this.gridViewADInput.Rows[1].Cells[4].Value = BitConverter.ToInt16(objFAS.MinForAI1, 0);
            this.gridViewADInput.Rows[0].Cells[5].Value = BitConverter.ToInt16(objFAS.MaxForAI0, 0);
            this.gridViewADInput.Rows[1].Cells[5].Value = BitConverter.ToInt16(objFAS.MaxForAI1, 0);

            // user interrupt
            short i16Temp = BitConverter.ToInt16(objFAS.TimerInterruptIntervals, 0);
            // A zero interval means the interrupt is off: the controls are unchecked and disabled,
            // and the interval box is set to 10. GetData writes zero into these same first two
            // bytes when the box is unchecked.
            if (i16Temp == 0)
            {
                this.chkUserTimerInterrupt.Checked =
                    this.lblInterval.Enabled =
                    this.nudTimerInterval.Enabled = false;
                this.nudTimerInterval.Value = 10;
            }
            else
            {
                this.chkUserTimerInterrupt.Checked =
                    this.lblInterval.Enabled =
                    this.nudTimerInterval.Enabled = true;
                // A non-zero interval enables the controls. NumericUpDown throws if the value lies
                // outside its Minimum to Maximum range.
                this.nudTimerInterval.Value = i16Temp;
            }
            UpdateControl();

            return true;
        }

        /// <summary>
        /// Saves the UI values into the given FAS
        /// </summary>
        /// <param name="objFAS"> Function Area Setting object</param>
        public bool GetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
        {
            // group of special input
            objFAS.SpecialInputGroup1 = specialInputs[0];
            objFAS.SpecialInputGroup2 = specialInputs[1];
            objFAS.SpecialInputGroup3 = specialInputs[2];
            objFAS.SpecialInputGroup4 = specialInputs[3];
            objFAS.SpecialInputGroup5 = specialInputs[4];
            objFAS.SpecialInputGroup6 = specialInputs[5];

            // Special IO...
            listHscParameters[0].CopyTo(objFAS.ListHSCParametersGroup1, 0);
            listHscParameters[1].CopyTo(objFAS.ListHSCParametersGroup2, 0);
            listHscParameters[2].CopyTo(objFAS.ListHSCParametersGroup3, 0);
            listHscParameters[3].CopyTo(objFAS.ListHSCParametersGroup4, 0);
            listHscParameters[4].CopyTo(objFAS.ListHSCParametersGroup5, 0);
            listHscParameters[5].CopyTo(objFAS.ListHSCParametersGroup6, 0);

            // input filters
            switch (GlobalFunctions.PLCType)
            {
                // The two known models first set their 8 or 16 filter entries to 3, and the grid
                // loop then overwrites the entries it covers. Other models skip this reset.
                case EnumPLCTypes.FC6A_SERIAL_8I_8Qr_1:
                    for (int i = 0; i < 8; ++i)
                    {
                        objFAS.InputFilters[i] = 3;
                    }
                    break;
                case EnumPLCTypes.FC6A_SERIAL_16I_16Qr_1:
                    for (int i = 0; i < 16; ++i)
                    {
                        objFAS.InputFilters[i] = 3;
                    }
                    break;
            }

            // Cells are read in the same editable-only order that SetData used, so each value
            // returns to the index it came from. Each cell must hold text that byte.Parse accepts.
            long i2 = 0;
            foreach (DataGridViewRow row in this.inputFilters.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (!cell.ReadOnly)
                    {
                        objFAS.InputFilters[i2++] = byte.Parse(cell.Value.ToString());
                    }
                }
            }

            // AD input
            objFAS.FilterForAI0 = byte.Parse(gridViewADInput.Rows[0].Cells[1].Value.ToString());
            objFAS.FilterForAI1 = byte.Parse(gridViewADInput.Rows[1].Cells[1].Value.ToString());
            objFAS.TypeForAI0 = Convert.ToByte((gridViewADInput.Rows[0].Cells[3] as DataGridViewComboBoxCell).Value.ToString());
            objFAS.TypeForAI1 = Convert.ToByte((gridViewADInput.Rows[1].Cells[3] as DataGridViewComboBoxCell).Value.ToString());
            // Minimum and maximum are saved as four-byte Int32 arrays, while SetData reads back
            // only the first two bytes as Int16. On a little-endian platform a value in Int16
            // range, such as -100, round-trips.
            objFAS.MinForAI0 = BitConverter.GetBytes(int.Parse(gridViewADInput.Rows[0].Cells[4].Value.ToString()));
            objFAS.MinForAI1 = BitConverter.GetBytes(int.Parse(gridViewADInput.Rows[1].Cells[4].Value.ToString()));
            objFAS.MaxForAI0 = BitConverter.GetBytes(int.Parse(gridViewADInput.Rows[0].Cells[5].Value.ToString()));
            objFAS.MaxForAI1 = BitConverter.GetBytes(int.Parse(gridViewADInput.Rows[1].Cells[5].Value.ToString()));

            // user interrupt
            if (this.chkUserTimerInterrupt.Checked)
                objFAS.TimerInterruptIntervals = BitConverter.GetBytes(int.Parse(this.nudTimerInterval.Value.ToString()));
            else
                objFAS.TimerInterruptIntervals[0] = objFAS.TimerInterruptIntervals[1] = 0x00;

            return true;
        }

        /// <summary>
        /// Validates all the data entered into the grid
        /// Intended to be pre-save.
        /// </summary>
        /// <returns> Returns true in case of complete data sanity and false otherwise  </returns>
        public bool ValidateData()
        {
            // check that scale(-high) >= scale(-low)

            if (int.Parse(this.gridViewADInput.Rows[0].Cells[4].Value.ToString()) >
                int.Parse(this.gridViewADInput.Rows[0].Cells[5].Value.ToString()))
            {
                // Row 0 is checked first. If its minimum exceeds its maximum, as with 100 and 50,
                // its minimum cell is selected and highlighted and row 1 is not checked.
                this.gridViewADInput.Rows[0].Cells[4].Selected = true;
                (this.gridViewADInput.Rows[0].Cells[4].Style.SelectionBackColor) = System.Drawing.SystemColors.Highlight;
                return false;
            }
            else if (int.Parse(this.gridViewADInput.Rows[1].Cells[4].Value.ToString()) >
                int.Parse(this.gridViewADInput.Rows[1].Cells[5].Value.ToString()))
            {
                // Row 1 is checked only after row 0 passes, and on failure its minimum cell is
                // marked the same way.
                this.gridViewADInput.Rows[1].Cells[4].Selected = true;
                this.gridViewADInput.Rows[1].Cells[4].Style.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                return false;
            }

            // Equal minimum and maximum values pass.
            return true;
        }
        #endregion Method(s)
    }
}
