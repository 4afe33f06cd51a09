using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
	public partial class FC6AAnalogModuleConfigurationDialog : Form
	{
		private void InitializeFC4ACompatibleMode()
		{
			chkFC4ACompatibleMode.Visible = (cmbFC4ACompatibleMode.Visible = true);
			cmbFC4ACompatibleMode.Items.Clear();
			switch (selectedModuleType)
			{
			case "FC6A-J2C1":
				cmbFC4ACompatibleMode.Items.Add("FC4A-J2A1");
				break;
			case "FC6A-J4CN1":
				cmbFC4ACompatibleMode.Items.Add("FC4A-J4CN1");
				break;
			case "FC6A-J8A1":
				cmbFC4ACompatibleMode.Items.Add("FC4A-J8C1");
				break;
			case "FC6A-J8CU1":
				cmbFC4ACompatibleMode.Items.Add("FC4A-J8AT1");
				break;
			case "FC6A-K4A1":
				cmbFC4ACompatibleMode.Items.Add("FC4A-K4A1");
				break;
			case "FC6A-K2A1":
				cmbFC4ACompatibleMode.Items.Add("FC4A-K1A1");
				cmbFC4ACompatibleMode.Items.Add("FC4A-K2C1");
				break;
			case "FC6A-L03CN1":
				cmbFC4ACompatibleMode.Items.Add("FC4A-L03A1");
				cmbFC4ACompatibleMode.Items.Add("FC4A-L03AP1");
				break;
			default:
				chkFC4ACompatibleMode.Visible = (cmbFC4ACompatibleMode.Visible = false);
				break;
			}
			if (cmbFC4ACompatibleMode.Items.Count != 0)
			{
				cmbFC4ACompatibleMode.SelectedIndex = 0;
			}
			chkFC4ACompatibleMode.Checked = (cmbFC4ACompatibleMode.Enabled = false);
		}

		private void SetBinaryDataRange(string moduleType, int dataType = 1)
		{
			switch (moduleType)
			{
			case "FC6A-K4A1":
			case "FC6A-J4A1":
			case "FC6A-L06A1":
			case "FC6A-K2A1":
				binDataMinValue = 0;
				binDataMaxValue = 4095;
				break;
			case "FC6A-J8A1":
				if (dataType == 1)
				{
					binDataMinValue = 0;
					binDataMaxValue = 4095;
				}
				else
				{
					binDataMinValue = 0;
					binDataMaxValue = 65535;
				}
				break;
			default:
				binDataMinValue = 0;
				binDataMaxValue = 65535;
				break;
			}
		}

		private void integerInputControl_LostFocus(object sender, EventArgs e)
		{
			GridIntegerInputEditControl gridIntegerInputEditControl = (GridIntegerInputEditControl)sender;
			if (gridIntegerInputEditControl.Value % 50 != 0)
			{
				gridIntegerInputEditControl.Value = ((GridIntegerInputEditControl)sender).Value / 50 * 50;
				gridIntegerInputEditControl.EditorCell.Value = gridIntegerInputEditControl.Value;
			}
		}

		private void SetNTC_R0BM0(int i, int cellIndex)
		{
			functionTableGrid.Rows[i].Cells[cellIndex].Value = null;
			functionTableGrid.Rows[i].Cells[cellIndex].CellStyles.Default.Background.Color1 = SystemColors.Control;
			functionTableGrid.Rows[i].Cells[cellIndex].ReadOnly = true;
		}

		private void AdjustSizeForFunctionTable()
		{
			if (functionTableGrid.VisibleColumnCount == 0)
			{
				dgvConfigureParameterAnalogCartridges.Size = new System.Drawing.Size(functionTableGrid.Size.Width, 25);
				dgvConfigureParameterAnalogCartridges.Height = 25;
				return;
			}
			else if (functionTableGrid.VisibleColumnCount < functionTableGrid.Columns.Count)
			{
				dgvConfigureParameterAnalogCartridges.Size = new System.Drawing.Size(990, dgvConfigureParameterAnalogCartridges.Size.Height);
				dgvConfigureParameterAnalogCartridges.Width = 990;
				functionTableGrid.Columns[3].Width = 160;
				base.Size = new System.Drawing.Size(base.Size.Width - 55, base.Size.Height);
			}
			else
			{
				dgvConfigureParameterAnalogCartridges.Size = new System.Drawing.Size(1160, dgvConfigureParameterAnalogCartridges.Size.Height);
				dgvConfigureParameterAnalogCartridges.Width = 1160;
				functionTableGrid.Columns[3].Width = 180;
				base.Size = new System.Drawing.Size(base.Size.Width + 30, base.Size.Height);
			}
			dgvConfigureParameterAnalogCartridges.ArrangeGrid();
		}

		private void SetFilterTOROBMinMaxValue(out GridCell atBiasCell, out GridIntegerInputEditControl atBiasControl, int row, int cell, int min, int max)
		{
			atBiasCell = (GridCell)functionTableGrid.Rows[row].Cells[cell];
			atBiasControl = (GridIntegerInputEditControl)atBiasCell.EditControl;
			atBiasControl.BackColor = System.Drawing.Color.White;
			atBiasControl.MinValue = min;
			atBiasControl.MaxValue = max;
		}

		private void SetIntegerInputCurrentValue(out GridCell atBiasCell, out GridNumericUpDownEditControl atBiasControl, int row, int cell, decimal min, decimal max)
		{
			atBiasCell = (GridCell)functionTableGrid.Rows[row].Cells[cell];
			atBiasControl = (GridNumericUpDownEditControl)atBiasCell.EditControl;
			atBiasControl.BackColor = System.Drawing.Color.White;
			atBiasControl.Minimum = min;
			try
			{
				atBiasControl.Minimum = min;
			}
			catch
			{
				atBiasControl.Minimum = min;
			}
			atBiasControl.Maximum = max;
		}

		private void SetDoubleInputCurrentValue(out GridCell atBiasCell, out GridNumericUpDownEditControl grdControl, int row, int cell, decimal minValue, decimal maxVlaue)
		{
			atBiasCell = (GridCell)functionTableGrid.Rows[row].Cells[cell];
			grdControl = (GridNumericUpDownEditControl)atBiasCell.EditControl;
			grdControl.Maximum = maxVlaue;
			try
			{
				grdControl.Minimum = minValue;
			}
			catch
			{
				grdControl.Minimum = minValue;
			}
			grdControl.BackColor = System.Drawing.Color.White;
		}

		private void FillDataTypeComboBox(string signalType, int rowNumber, int cell)
		{
			string[] items = new string[4];
			string text = string.Empty;
			if (functionTableGrid.Rows[rowNumber].Cells[cell].Value != null)
			{
				text = functionTableGrid.Rows[rowNumber].Cells[cell].Value.ToString();
			}
			if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000") || signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor"))
			{
				items = new string[4]
				{
					xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range"),
					xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_C_UNIT_0", "Celsius (°C)"),
					xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_F_UNIT_0", "Fahrenheit (°F)")
				};
			}
			else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor") || signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter"))
			{
				items = new string[3]
				{
					xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range"),
					xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)")
				};
			}
			else if (signalType == xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)"))
			{
				items = new string[2]
				{
					xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range")
				};
			}
			else if (selectedModuleType == "FC6A-J8A1")
			{
				items = new string[4]
				{
					xmlResourceManager.GetMLString("IDS_ANST_12BIT_1", "Binary data (12bit)"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE_1", "Optional range (12bit)"),
					xmlResourceManager.GetMLString("IDS_ANST_16BIT", "Binary data (16bit)"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE_16BIT", "Optional range (16bit)")
				};
			}
			else
			{
				items = new string[2]
				{
					xmlResourceManager.GetMLString("IDS_ANST_12BIT", "Binary data"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range")
				};
			}
			GridCell gridCell = (GridCell)functionTableGrid.Rows[rowNumber].Cells[cell];
			gridCell.EditorType = null;
			gridCell.EditorType = typeof(CustomComboBox);
			functionTableGrid.Rows[rowNumber].Cells[cell].EditorParams = new object[1]
			{
				items
			};
			CustomComboBox customComboBox = (CustomComboBox)gridCell.EditControl;
			customComboBox.SelectedValueChanged -= dataType_SelectedIndexChanged;
			customComboBox.SelectedValueChanged += dataType_SelectedIndexChanged;
			if (customComboBox != null)
			{
				for (int i = 1; i < functionTableGrid.Columns.Count - 2; i++)
				{
					if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused") && cell - 1 != i)
					{
						functionTableGrid.Rows[rowNumber].Cells[i].Value = null;
						functionTableGrid.Rows[rowNumber].Cells[i].CellStyles.Default.Background.Color1 = SystemColors.Control;
						functionTableGrid.Rows[rowNumber].Cells[i].ReadOnly = true;
					}
				}
				if (signalType != xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
				{
					functionTableGrid.Rows[rowNumber].Cells[3].CellStyles.Default.Background.Color1 = System.Drawing.Color.White;
				}
			}
			if (customComboBox.Items.Contains(text))
			{
				functionTableGrid.Rows[rowNumber].Cells[cell].Value = text;
				customComboBox.SelectedItem = text;
			}
		}
	}
}
