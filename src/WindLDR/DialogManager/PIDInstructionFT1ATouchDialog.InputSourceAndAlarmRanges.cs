/*
 * Keeps the PID dialog's process-variable source and its alarm limits consistent. Choosing the
 * analog-input or data-register source enables one set of controls. SetMinMaxRange then picks a
 * value range from the PLC family, the analog input kind or the register data type.
 * SetMinMaxForGridHighAlarmLowAlarm applies that range to the edit controls of alarm grid rows 0
 * (high) and 1 (low) in column 2, and refreshes matching alarm rows further down. These methods
 * share highAlarmValueControl, lowAlarmValueControl and gridCell: SetMinMaxRange does nothing
 * until both controls are set, and SetMinMaxForGridHighAlarmLowAlarm reassigns them from the grid
 * on each call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonClasses;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using Globals;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
	public partial class PIDInstructionFT1ATouchDialog : Form
	{
		#region Public Properties
		public global::CommonInterfaces.IRungElementConfiguration PIDTouchConfigurationData => rungElementConfiguration;
		public string[] CommunicationData { get { return communicationData; } set { communicationData = value; } }
		#endregion Public Properties

		#region Events
		/// <summary>
		/// Trims the comment one character at a time from the end until its UTF-8 encoding fits in
		/// 255 bytes, since one character can take several bytes. Example: 254 ASCII characters
		/// plus one three-byte character make 257 bytes, so the last character is dropped, leaving
		/// 254 bytes and 254 characters.
		/// </summary>
		private void txtSource4Comment_TextChanged(object sender, EventArgs e)
		{
			string commentText = null;
			byte[] buffer = null;

			commentText = txtS4Comment.Text;
			buffer = System.Text.Encoding.UTF8.GetBytes(commentText);

			if (buffer.Length > 255)
			{
				while (buffer.Length > 255)
				{
					commentText = commentText.Remove(commentText.Length - 1, 1);
					buffer = System.Text.Encoding.UTF8.GetBytes(commentText);
				}

				// The limit becomes the trimmed character count, so further typing stops at that
				// length. If the Text assignment below raises this handler again, the text already
				// fits and nothing more is trimmed.
				txtS4Comment.MaxLength = commentText.Length;
				txtS4Comment.Text = commentText;
			}
		}

		/// <summary>
		/// Acts only when the box becomes checked: it enables the analog input controls, disables
		/// the data register group and recalculates the alarm and set-point ranges. The steps after
		/// SetMinMaxRange read back the values it wrote into the grid.
		/// </summary>
		private void AnalogInput_CheckedChanged(object sender, EventArgs e)
		{
			CheckBoxX chbxAnalogInput = (CheckBoxX)sender;

			if (chbxAnalogInput.Checked)
			{
				cmbNodeNumberInput.Enabled = true;
				btnInputConfigure.Enabled = true;
				cmbAnalogInput.Enabled = true;
				grpDataRegisterInput.Enabled = false;

				// The sender's control name decides the branch inside SetMinMaxRange; only the
				// name rdbInputTextDirectly selects the analog-input ranges.
				SetMinMaxRange(chbxAnalogInput.Name);

				if (alarmTableGrid != null)
				{
					// Row 0 holds the high alarm and row 1 the low alarm, so they are passed as
					// max and min to reapply the range to both edit controls.
					decimal upValue = Convert.ToDecimal(alarmTableGrid.Rows[0].Cells[2].Value.ToString());
					decimal lowValue = Convert.ToDecimal(alarmTableGrid.Rows[1].Cells[2].Value.ToString());
					SetMinMaxForGridHighAlarmLowAlarm(lowValue, upValue);
				}

				if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					GetAnalogInputParametersFromFASForFC6A();
					UpdatePVLabelForFC6A();
				}
				else
				{
					SetInputSettingProcessVariable(txtSource1AllocationNo.Text);
				}

				// UINT is only the starting type. FC6A replaces it with the stored analog input
				// type; other PLCs let GetDataTypeForPV set it through the ref argument before the
				// set-point range is updated.
				EnumAnalogCartridgeDataType enmAnalogCartridgeDataType = EnumAnalogCartridgeDataType.UINT;
				
				if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					enmAnalogCartridgeDataType = fc6aAiDataType;
				}
				else
				{
					int adsbDB = 288;
					GetDataTypeForPV(adsbDB, string.Empty, ref enmAnalogCartridgeDataType);
				}
				UpdateSPRange(enmAnalogCartridgeDataType);
			}	
		}

		/// <summary>
		/// The parameter is a control name compared against rdbInputTextDirectly. Nothing happens,
		/// not even the control enabling at the end, unless both alarm edit controls have been
		/// assigned.
		/// </summary>
		private void SetMinMaxRange(string isAnalogInput)
		{
			if (lowAlarmValueControl != null && highAlarmValueControl != null)
			{
				// Without a configured analog input the cartridge limits are forced to zero, so
				// any range built from them later collapses to 0..0.
				maxAnalogCartridgeValue = isAnalogInputConfigured ? maxAnalogCartridgeValue : 0;
				minAnalogCartridgeValue = isAnalogInputConfigured ? minAnalogCartridgeValue : 0;

				decimal lowAlarmValue = decimal.Zero;
				decimal highAlarmValue = decimal.Zero;

				// Values are captured before the ranges change, for the comparison below.
				lowAlarmValue = lowAlarmValueControl.Value;
				highAlarmValue = highAlarmValueControl.Value;

				if (isAnalogInput == "rdbInputTextDirectly")
				{
					if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
					{
						// An unconfigured FC6A input gets a 0..0 range, otherwise its stored
						// limits; row 0 then shows the maximum and row 1 the minimum.
						highAlarmValueControl.Maximum = lowAlarmValueControl.Maximum = isAnalogInputConfigured ? fc6aAiMax : 0;
						highAlarmValueControl.Minimum = lowAlarmValueControl.Minimum = isAnalogInputConfigured ? fc6aAiMin : 0;

						alarmTableGrid.Rows[0].Cells[2].Value = highAlarmValueControl.Maximum;
						alarmTableGrid.Rows[1].Cells[2].Value = lowAlarmValueControl.Minimum;
					}
					else
					{
						//For voltage and current range
						if (cmbAnalogInput.SelectedIndex == 0 || cmbAnalogInput.SelectedIndex == 1)
						{
							// Voltage and current inputs use 0..1000 when configured and 0..0
							// otherwise.
							highAlarmValueControl.Maximum = lowAlarmValueControl.Maximum = isAnalogInputConfigured ? 1000 : 0;
							highAlarmValueControl.Minimum = lowAlarmValueControl.Minimum = 0;

							// Because the minimum is 0, this holds only when the previous high
							// value was negative, and that value is replaced by the maximum.
							// Otherwise row 0 shows the maximum, or 0 when unconfigured.
							if (highAlarmValue < highAlarmValueControl.Maximum && highAlarmValue < highAlarmValueControl.Minimum && highAlarmValue != highAlarmValueControl.Minimum)
							{
								highAlarmValueControl.Value = highAlarmValueControl.Maximum;
							}
							else
							{
								alarmTableGrid.Rows[0].Cells[2].Value = isAnalogInputConfigured ? highAlarmValueControl.Maximum : decimal.Zero;
							}

							alarmTableGrid.Rows[1].Cells[2].Value = isAnalogInputConfigured ? lowAlarmValueControl.Minimum : decimal.Zero;
						}

						//For thermocouple, temperature and RTD range
						if (cmbAnalogInput.SelectedIndex == 2 || cmbAnalogInput.SelectedIndex == 3 || cmbAnalogInput.SelectedIndex == 4 || cmbAnalogInput.SelectedIndex == 5)
						{
							// Example: for an unconfigured thermocouple input, both cartridge
							// limits were zeroed above, so both controls and both rows become 0.
							if (isAnalogInputConfigured)
							{
								highAlarmValueControl.Maximum = lowAlarmValueControl.Maximum = maxAnalogCartridgeValue;
								highAlarmValueControl.Minimum = lowAlarmValueControl.Minimum = minAnalogCartridgeValue;
								alarmTableGrid.Rows[0].Cells[2].Value = maxAnalogCartridgeValue;
								alarmTableGrid.Rows[1].Cells[2].Value = minAnalogCartridgeValue;
							}
							else
							{
								highAlarmValueControl.Maximum = lowAlarmValueControl.Maximum = maxAnalogCartridgeValue;
								highAlarmValueControl.Minimum = lowAlarmValueControl.Minimum = minAnalogCartridgeValue;
								alarmTableGrid.Rows[0].Cells[2].Value = maxAnalogCartridgeValue;
								alarmTableGrid.Rows[1].Cells[2].Value = minAnalogCartridgeValue;
							}
						}
					}
				}
				//In case of Data Register is checked
				else
				{
					// Index 0 gives the signed 16-bit range and index 1 the unsigned 16-bit range;
					// any other index keeps the previous limits.
					if (cmbDataType.SelectedIndex == 0)
					{
						diMaximum.Maximum = diMinimum.Maximum = 32767;
						diMaximum.Minimum = diMinimum.Minimum = -32768;
					}
			
					if (cmbDataType.SelectedIndex == 1)
					{
						diMaximum.Maximum = diMinimum.Maximum = 65535;
						diMaximum.Minimum = diMinimum.Minimum = 0;
					}

					// The register's chosen minimum and maximum become the alarm range, and the
					// labels show each field's allowed span.
					SetMinMaxForGridHighAlarmLowAlarm(Convert.ToDecimal(diMinimum.Value), Convert.ToDecimal(diMaximum.Value));

					lblMaxValueRangeForPV.Text = "(" + diMaximum.Minimum + xmlResourceManager.GetMLString("PID_RANGE_1") + diMaximum.Maximum + ")";
					lblMinValueRangeForPV.Text = "(" + diMinimum.Minimum + xmlResourceManager.GetMLString("PID_RANGE_1") + diMinimum.Maximum + ")";
				}

				EnableDisableControlsOnAnalogInputConfigured(isAnalogInputConfigured);
			}
		}

		/// <summary>
		/// Applies a min..max range to the high (row 0) and low (row 1) alarm edit controls and
		/// rebinds the shared fields to them. If min &lt; max, the rows show max and min. If they
		/// are equal, both rows show that value. If min &gt; max, both become 0..0 with value 0;
		/// for example, min 10 and max 5 give 0 and 0. Each case then refreshes rows 2 onward whose
		/// label is a process high or low alarm.
		/// </summary>
		private void SetMinMaxForGridHighAlarmLowAlarm(decimal min, decimal max)
		{
			if (alarmTableGrid != null)
			{
				// Rows are matched by localized display text, so column 1 must hold exactly these
				// strings.
				string temperature = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_UPPER", "Process High Alarm");
				string pressure = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_LOWER", "Process Low Alarm");

				if (min < max)
				{
					gridCell = alarmTableGrid.Rows[0].Cells[2];
					highAlarmValueControl = (GridNumericUpDownEditControl)gridCell.EditControl;
					highAlarmValueControl.Minimum = min;
					highAlarmValueControl.Maximum = max;

					gridCell = alarmTableGrid.Rows[1].Cells[2];	
					lowAlarmValueControl = (GridNumericUpDownEditControl)gridCell.EditControl;
					lowAlarmValueControl.Minimum = min;
					lowAlarmValueControl.Maximum = max;

					//Set or restore the displayed range - not range values
					alarmTableGrid.Rows[0].Cells[2].Value = max;
					alarmTableGrid.Rows[1].Cells[2].Value = min;

					// Rows 0 and 1 are skipped because they were set directly above.
					for (int i = 2; i < NumberOfAlarms; i++)
					{
						if (alarmTableGrid.Rows[i].Cells[1].Value.ToString() == temperature && alarmTableGrid.Rows[i].Cells[2] != null)
						{
							UpdateAlarmValueColumn(i, temperature, false);
						}

						if (alarmTableGrid.Rows[i].Cells[1].Value.ToString() == pressure && alarmTableGrid.Rows[i].Cells[2] != null)
						{
							UpdateAlarmValueColumn(i, pressure, false);
						}
					}

				}
				else if (min == max)
				{
					gridCell = alarmTableGrid.Rows[0].Cells[2];
					highAlarmValueControl = (GridNumericUpDownEditControl)gridCell.EditControl;
					highAlarmValueControl.Minimum = min;
					highAlarmValueControl.Maximum = max;
					gridCell.Value = max;
					
					gridCell = alarmTableGrid.Rows[1].Cells[2];	
					lowAlarmValueControl = (GridNumericUpDownEditControl)gridCell.EditControl;
					lowAlarmValueControl.Minimum = min;
					lowAlarmValueControl.Maximum = max;
					gridCell.Value = max;

					for (int i = 2; i < NumberOfAlarms; i++)
					{
						if (alarmTableGrid.Rows[i].Cells[1].Value.ToString() == temperature && alarmTableGrid.Rows[i].Cells[2] != null)
						{
							UpdateAlarmValueColumn(i, temperature, false);
						}

						if (alarmTableGrid.Rows[i].Cells[1].Value.ToString() == pressure && alarmTableGrid.Rows[i].Cells[2] != null)
						{
							UpdateAlarmValueColumn(i, pressure, false);
						}
					}
				}
				else
				{
					gridCell = alarmTableGrid.Rows[0].Cells[2];
					highAlarmValueControl = (GridNumericUpDownEditControl)gridCell.EditControl;
					highAlarmValueControl.Minimum = 0;
					highAlarmValueControl.Maximum = 0;
					gridCell.Value = 0;

					gridCell = alarmTableGrid.Rows[1].Cells[2];
					lowAlarmValueControl = (GridNumericUpDownEditControl)gridCell.EditControl;
					lowAlarmValueControl.Minimum = 0;
					lowAlarmValueControl.Maximum = 0;
					gridCell.Value = 0;

					for (int i = 2; i < NumberOfAlarms; i++)
					{
						if (alarmTableGrid.Rows[i].Cells[1].Value.ToString() == temperature && alarmTableGrid.Rows[i].Cells[2] != null)
						{
							UpdateAlarmValueColumn(i, temperature, false);
						}

						if (alarmTableGrid.Rows[i].Cells[1].Value.ToString() == pressure && alarmTableGrid.Rows[i].Cells[2] != null)
						{
							UpdateAlarmValueColumn(i, pressure, false);
						}
					}
				}
			}
		}

		/// <summary>
		/// When checked, enables the data register group, disables the analog input controls and
		/// recalculates ranges. The code after the checked block also runs when the box is
		/// unchecked, and it always ends by applying the register minimum and maximum to the alarm
		/// grid.
		/// </summary>
		private void DataRegister_CheckedChanged(object sender, EventArgs e)
		{
			CheckBoxX chbxDataRegister = (CheckBoxX)sender;
			
			if (chbxDataRegister.Checked)
			{				
				cmbNodeNumberInput.Enabled = false;
				btnInputConfigure.Enabled = false;
				cmbAnalogInput.Enabled = false;
				grpDataRegisterInput.Enabled = true;
				
				if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					// Non-FC6A PLCs rerun the analog input selection handler first, with this
					// checkbox as sender, before the ranges are set.
					cmbAnalogInput_SelectedIndexChanged(sender, e);
				}

				SetMinMaxRange(chbxDataRegister.Name);
				
				if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					UpdatePVLabelForFC6A();
					cmbModuleType.Enabled = false;
				}
				else
				{
					SetInputSettingProcessVariable(txtSource1AllocationNo.Text);
				}
			}

			if (alarmTableGrid != null)
			{
				EnumAnalogCartridgeDataType dataType = EnumAnalogCartridgeDataType.UINT;
				
				if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
				{
					dataType = fc6aAiDataType;
				}
				else
				{
					int adsbDB = 288;
					GetDataTypeForPV(adsbDB, string.Empty, ref dataType);
				}

				// The hysteresis, every alarm value, the AT bias and the set-point ranges are all
				// rebuilt from the same data type.
				UpdateHysteresiesColumn(dataType, string.Empty);

				for(int i = 0; i < NumberOfAlarms; i++)
				{
					UpdateAlarmValueColumn(i, alarmTableGrid.Rows[i].Cells[1].Value.ToString(), true);
				}

				UpdateATBiasRange(dataType);
				UpdateSPRange(dataType);
			}

			EnableDisableControlsOnAnalogInputConfigured(true);
			// Because it runs last, this call replaces the high and low alarm ranges and values
			// set earlier with those from diMinimum and diMaximum.
			SetMinMaxForGridHighAlarmLowAlarm(Convert.ToDecimal(diMinimum.Value), Convert.ToDecimal(diMaximum.Value));
		}
		#endregion End of Events
	}
}
