/*
 * Handles the input boxes and grid cells of a PID monitor form. When a PID parameter box or an
 * editable grid cell loses focus, its value is scaled or checked and written to the device operand
 * through monitorSimulationManager. Enter handlers store the value as it was before editing in the
 * shared field originalMonitoredData, so the leave path can skip values that did not change. The
 * proportional-band, integral, derivative and SP leave handlers restart updateTimer, which is
 * first started when the form is shown. The row initializers set up PIDD grid rows and wire their
 * handlers.
 */
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Primitives;
using DevComponents.Editors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonClasses;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
	public partial class PIDAMonitor : Form, IModelessDialog
	{
		private void PIDAMonitor_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// FC6A, FT2A touch and FT1J models use the Monitor help file; every other model opens
			// the same topic in MonitorOld.
			if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
			{
				GlobalFunctions.ShowHelp(this, HelpFileType.Monitor, 892);
				return;
			}
			GlobalFunctions.ShowHelp(this, HelpFileType.MonitorOld, 892);
		}

		private void ipProportionalBand_Leave(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.ipProportionalBand.Text))
			{
				// The operand comes from column 4 of the function-table row. The entered value is
				// scaled by 100 before writing, so 1.5 is written as "150".
				string text = this.functionTableGrid.Rows[8].Cells[4].Value.ToString();
				string parsedValue = (this.ipProportionalBand.Value * 100.0).ToString();
				this.monitorSimulationManager.WriteOperandNewValue(text, 3, parsedValue, true);
			}
			// The timer restarts even when the box was empty and nothing was written.
			this.updateTimer.Start();
		}

		private void ipIntegralTime_Leave(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.ipIntegralTime.Text))
			{
				string text = this.functionTableGrid.Rows[9].Cells[4].Value.ToString();
				// The value is scaled by 10 before writing, so 2.5 is written as "25". The
				// derivative time below uses the same factor.
				string parsedValue = (this.ipIntegralTime.Value * 10.0).ToString();
				this.monitorSimulationManager.WriteOperandNewValue(text, 3, parsedValue, true);
			}
			this.updateTimer.Start();
		}

		private void ipDerivativeTime_Leave(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.ipDerivativeTime.Text))
			{
				string text = this.functionTableGrid.Rows[10].Cells[4].Value.ToString();
				string parsedValue = (this.ipDerivativeTime.Value * 10.0).ToString();
				this.monitorSimulationManager.WriteOperandNewValue(text, 3, parsedValue, true);
			}
			this.updateTimer.Start();
		}

		private void intInputSP_Leave(object sender, EventArgs e)
		{
			// A blank box is refilled from its Value. This also lets SetSPControlValue pass its
			// non-empty check and write that value.
			if (string.IsNullOrEmpty(this.intInputSP.Text))
			{
				this.intInputSP.Text = this.intInputSP.Value.ToString();
			}
			this.SetSPControlValue();
			this.updateTimer.Start();
		}

		private void SetSPControlValue()
		{
			IRungElementConfiguration rungElementConfiguration = this.tempPidInstructions[this.selectedInstruction].RungElementConfiguration;
			int num = 3;
			// The default type 3 and row 7 go to SetMonitorType, and its result becomes the type
			// passed to UpdateSPValueToPLC.
			num = this.SetMonitorType(7, num);
			string deviceType = this.functionTableGrid.Rows[7].Cells[4].Value.ToString();
			// The SP box follows row 7's grid editor: zero decimal places shows "0", anything else
			// shows two decimals with "0.00".
			this.intInputSP.DisplayFormat = ((((GridNumericUpDownEditControl)this.functionTableGrid.Rows[7].Cells[2].EditControl).DecimalPlaces == 0) ? "0" : "0.00");
			if (!string.IsNullOrEmpty(this.intInputSP.Text))
			{
				this.UpdateSPValueToPLC(rungElementConfiguration, Convert.ToDecimal(this.intInputSP.Value), 7, deviceType, num);
			}
		}

		private void PIDAMonitor_Shown(object sender, EventArgs e)
		{
			this.updateTimer.Start();
		}

		private void piddDoubleInput_Enter(object sender, EventArgs e)
		{
			// The SP value becomes the baseline that WriteChangedFloatValue compares against on
			// leave.
			this.originalMonitoredData = this.doubleInputSP.Value.ToString();
		}

		private void WriteChangedFloatValue(int index, DoubleInput doubleInput)
		{
			// A write happens only for a non-empty box whose value string differs from the
			// baseline. If the baseline is "12.5" and the value is still 12.5, nothing is sent.
			if (!string.IsNullOrEmpty(doubleInput.Text) && this.originalMonitoredData != doubleInput.Value.ToString())
			{
				string piddDeviceString = this.GetPiddDeviceString(index);
				string parsedValue = doubleInput.Value.ToString();
				this.monitorSimulationManager.WriteOperandNewValue(piddDeviceString, 20, parsedValue, true);
			}
		}

		private void doubleInputSP_Leave(object sender, EventArgs e)
		{
			// Each float box passes its own index to GetPiddDeviceString, which picks the operand:
			// SP 1, Kp 3, Ki 4, Kd 5, MV 6 and DB 19.
			this.WriteChangedFloatValue(1, this.doubleInputSP);
		}

		private void doubleInputKp_Leave(object sender, EventArgs e)
		{
			this.WriteChangedFloatValue(3, this.doubleInputKp);
		}

		private void doubleInputKi_Leave(object sender, EventArgs e)
		{
			this.WriteChangedFloatValue(4, this.doubleInputKi);
		}

		private void doubleInputKd_Leave(object sender, EventArgs e)
		{
			this.WriteChangedFloatValue(5, this.doubleInputKd);
		}

		private void doubleInputMV_Leave(object sender, EventArgs e)
		{
			this.WriteChangedFloatValue(6, this.doubleInputMV);
		}

		private void doubleInputDB_Leave(object sender, EventArgs e)
		{
			this.WriteChangedFloatValue(19, this.doubleInputDB);
		}

		private void InitializePiddFloatCell(GridCell cell, double min, double max, double increment, string format, bool writeable)
		{
			// Both the display (render) control and the edit control get the same range and
			// format.
			GridDoubleInputEditControl gridDoubleInputEditControl = cell.RenderControl as GridDoubleInputEditControl;
			GridDoubleInputEditControl gridDoubleInputEditControl2 = cell.EditControl as GridDoubleInputEditControl;
			gridDoubleInputEditControl.DisplayFormat = format;
			gridDoubleInputEditControl.SuspendUpdate = true;
			gridDoubleInputEditControl.MaxValue = max;
			gridDoubleInputEditControl.MinValue = min;
			gridDoubleInputEditControl.SuspendUpdate = false;
			// Handlers are detached first so that running initialization again does not subscribe
			// them twice. They are re-attached only for writeable cells, so read-only cells never
			// start a write.
			gridDoubleInputEditControl2.Enter -= this.gridDoubleInputCell_Enter;
			gridDoubleInputEditControl2.Leave -= this.doubleInputControlForPIDD_ValueChanged;
			gridDoubleInputEditControl2.SuspendUpdate = true;
			gridDoubleInputEditControl2.MaxValue = max;
			gridDoubleInputEditControl2.MinValue = min;
			gridDoubleInputEditControl2.SuspendUpdate = false;
			gridDoubleInputEditControl2.Increment = increment;
			gridDoubleInputEditControl2.DisplayFormat = format;
			if (writeable)
			{
				gridDoubleInputEditControl2.Enter += this.gridDoubleInputCell_Enter;
				gridDoubleInputEditControl2.Leave += this.doubleInputControlForPIDD_ValueChanged;
			}
		}

		private void gridDoubleInputCell_Enter(object sender, EventArgs e)
		{
			// The flag, the original formatted value and the row index tell the leave handler
			// which row was edited and whether it changed.
			this.isPiddGridInEdit = true;
			GridCell editorCell = ((GridDoubleInputEditControl)sender).EditorCell;
			this.originalMonitoredData = ((GridDoubleInputEditControl)sender).EditorFormattedValue;
			this.piddGridIndex = editorCell.GridRow.Index;
		}

		private void gridIntegerInputCell_Enter(object sender, EventArgs e)
		{
			this.isPiddGridInEdit = true;
			GridCell editorCell = ((GridIntegerInputEditControl)sender).EditorCell;
			this.originalMonitoredData = editorCell.Value.ToString();
			this.piddGridIndex = editorCell.GridRow.Index;
		}

		private void gridCustomComboBoxCell_Enter(object sender, EventArgs e)
		{
			this.isPiddGridInEdit = true;
			GridCell editorCell = ((CustomComboBox)sender).EditorCell;
			this.piddGridIndex = editorCell.GridRow.Index;
			// Combo cells store the selected index as their baseline, not the item text.
			this.originalMonitoredData = ((CustomComboBox)sender).SelectedIndex.ToString();
		}

		private void InitializePiddRowForFloat(bool visible, int rowIndex, string title, string baseDR, double min, double max, double increment, string displayFormat, bool writeable = true)
		{
			// The count only grows here, once for each visible row.
			this.numOfVisibleInFuncTable = (visible ? (this.numOfVisibleInFuncTable + 1) : this.numOfVisibleInFuncTable);
			GridRow gridRow = this.functionTableGridForPIDD.Rows[rowIndex] as GridRow;
			gridRow.Visible = visible;
			gridRow.Cells[1].Value = title;
			// The operand column shows the base operand followed by the operand IncrementOperand
			// gives one step later, separated by ", ".
			gridRow.Cells[4].Value = baseDR + ", " + GlobalFunctions.IncrementOperand(baseDR, 1U);
			this.InitializePiddFloatCell(gridRow.Cells[2], min, max, increment, displayFormat, writeable);
			// The current-value cell takes any single-precision float, whatever min and max the
			// setting cell uses.
			this.InitializePiddFloatCell(gridRow.Cells[3], -3.4028234663852886E+38, 3.4028234663852886E+38, increment, displayFormat, writeable);
		}

		private void InitializePiddRowForBit(bool visible, int rowIndex, string title, string baseIR, string[] items, EventHandler handler)
		{
			this.numOfVisibleInFuncTable = (visible ? (this.numOfVisibleInFuncTable + 1) : this.numOfVisibleInFuncTable);
			GridRow gridRow = this.functionTableGridForPIDD.Rows[rowIndex] as GridRow;
			gridRow.Visible = visible;
			gridRow.Cells[1].Value = title;
			gridRow.Cells[4].Value = baseIR;
			GridCell gridCell = gridRow.Cells[2];
			// The setting cell becomes a combo box whose items are passed as editor parameters.
			// MaxDropDownItems equals the item count, so every item is listed.
			gridCell.EditorType = typeof(CustomComboBox);
			gridCell.EditorParams = new object[]
			{
				items
			};
			CustomComboBox customComboBox = (CustomComboBox)gridCell.EditControl;
			customComboBox.MaxDropDownItems = items.Length;
			if (handler != null)
			{
				// Removing a handler before adding it keeps one subscription across repeated
				// calls. The enter handler is wired only when a leave handler is given.
				customComboBox.Leave -= handler.Invoke;
				customComboBox.Leave += handler.Invoke;
				customComboBox.Enter -= this.gridCustomComboBoxCell_Enter;
				customComboBox.Enter += this.gridCustomComboBoxCell_Enter;
			}
			GridIntegerInputEditControl gridIntegerInputEditControl = (GridIntegerInputEditControl)gridRow.Cells[3].EditControl;
			gridIntegerInputEditControl.BackColor = Color.White;
			// The current-value cell for a bit row accepts only 0 or 1.
			gridIntegerInputEditControl.MinValue = 0;
			gridIntegerInputEditControl.MaxValue = 1;
			// Its leave and enter handlers are wired every time, without the null check that
			// guards the combo.
			gridIntegerInputEditControl.Leave -= this.integerInputControlForPIDD_ValueChanged;
			gridIntegerInputEditControl.Leave += this.integerInputControlForPIDD_ValueChanged;
			gridIntegerInputEditControl.Enter -= this.gridIntegerInputCell_Enter;
			gridIntegerInputEditControl.Enter += this.gridIntegerInputCell_Enter;
		}
	}
}
