/*
 * Shows a dialog with a fixed 15-row grid where the user picks operand ranges (type, start, end,
 * point count, data name), and writes every edit straight back into the caller's list of
 * IOperandDataBackup entries, matched by row index. The constructor loads the localized strings
 * and builds the grid. UpdateRow paints a row from its entry, and ResetRow greys the row out.
 * CellBeginEdit saves the cell's prior text; CellEndEdit parses the new text, recomputes the
 * range, resizes the entry's BackupData, and puts the saved text back when parsing fails. Picking
 * a type in the combo editor sets the entry's type, data type and enabled flags, and closing the
 * form checks each selected entry's range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
	/// <summary>
	/// Grid dialog whose rows mirror, by index, the entries of the list passed to the constructor.
	/// </summary>
	public class UploadOperandBackupData : Form
	{
		#region Declaration

		private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

		/// <summary>
		/// Shared with the caller and changed in place; UpdateGrid and FormClosing read indexes 0
		/// to 14, so the list needs at least 15 entries.
		/// </summary>
		private List<IOperandDataBackup> lstOperandDataBackup;

		/// <summary>
		/// Operand types offered in the combo after the "no setting" item, in this order.
		/// </summary>
		private EnumOperandTypes[] validOperandTypes = new EnumOperandTypes[] 
		{
			EnumOperandTypes.TimerCurrent,
			EnumOperandTypes.TimerPreset,
			EnumOperandTypes.CounterCurrent,
			EnumOperandTypes.CounterPreset,
			EnumOperandTypes.ShiftRegister,
			EnumOperandTypes.DataRegister,
		};

		/// <summary>
		/// Replaced by the grid's combo editing control in EditingControlShowing;
		/// SelectedIndexChanged reads the selection from it.
		/// </summary>
		private ComboBox cmbOperandType = new ComboBox();
		/// <summary>
		/// Cell text captured when editing began, written back when an edit is rejected or Escape
		/// is pressed.
		/// </summary>
		private string orgValue = string.Empty;

		/// <summary>
		/// These prefix strings are compared against the combo selection to map it back to an enum
		/// value, so they must equal the item texts that SetupGrid adds.
		/// </summary>
		private string strNoSetting;
		private string strTimerCurrent;
		private string strTimerPreset;
		private string strCounterCurrent;
		private string strCounterPreset;
		private string strShiftRegister;
		private string strDataRegister;

		private IContainer components;
		private DevComponents.DotNetBar.Controls.DataGridViewX dgvOperandDataList;
		private DataGridViewTextBoxColumn colSerialNo;
		private DataGridViewComboBoxColumn colOperandType;
		private DataGridViewTextBoxColumn colStartNo;
		private DataGridViewTextBoxColumn colEndOperandNo;
		private DataGridViewTextBoxColumn colNoOfPoints;
		private DataGridViewTextBoxColumn colDataName;

		#endregion
	 
		#region Constructor

		public UploadOperandBackupData(List<IOperandDataBackup> lstOperandDataBackup)
		{
			InitializeComponent();
			MultiLanguage.Default.UpdateStrings(this);

			// Must be assigned before SetupGrid, because SetupGrid ends in UpdateGrid, which reads
			// the list.
			this.lstOperandDataBackup = lstOperandDataBackup;

			InitializeResourceStrings();

			SetupGrid();			
		}

		#endregion

		#region Methods 

		/// <summary>
		/// Caches the type prefixes used for matching and replaces the designer header texts with
		/// localized ones.
		/// </summary>
		private void InitializeResourceStrings()
		{
			strNoSetting = xmlResourceManager.GetMLString("IDS_NO_SETTING_0");
			strTimerCurrent = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TimerCurrent);
			strTimerPreset = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TimerPreset);
			strCounterCurrent = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CounterCurrent);
			strCounterPreset = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CounterPreset);
			strShiftRegister = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.ShiftRegister);
			strDataRegister = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.DataRegister);

			this.colSerialNo.HeaderText = xmlResourceManager.GetMLString("NO_0");
			this.colOperandType.HeaderText = xmlResourceManager.GetMLString("IDS_OPE_TYPE_0");
			this.colStartNo.HeaderText = xmlResourceManager.GetMLString("IDS_FROM_0");
			this.colEndOperandNo.HeaderText = xmlResourceManager.GetMLString("IDS_TO_0");
			this.colNoOfPoints.HeaderText = xmlResourceManager.GetMLString("IDS_NO_OF_POINTS_0");
			this.colDataName.HeaderText = xmlResourceManager.GetMLString("IDS_DATA_NAME_0");
		}

		/// <summary>
		/// Shows an unused row: the editable cells are cleared and made read-only, and their text
		/// colour equals the back colour. The type cell stays editable so a type can be chosen
		/// again.
		/// </summary>
		private void ResetRow(int row)
		{
			this.dgvOperandDataList[colOperandType.Name, row].Value = xmlResourceManager.GetMLString("IDS_NO_SETTING_0");

			this.dgvOperandDataList[this.colStartNo.Name, row].Value = string.Empty;
			this.dgvOperandDataList[this.colStartNo.Name, row].Style.BackColor = SystemColors.ButtonFace;
			this.dgvOperandDataList[this.colStartNo.Name, row].Style.ForeColor = SystemColors.ButtonFace;
			this.dgvOperandDataList[this.colStartNo.Name, row].ReadOnly = true;

			this.dgvOperandDataList[this.colEndOperandNo.Name, row].Value = string.Empty;
			this.dgvOperandDataList[this.colEndOperandNo.Name, row].Style.BackColor = SystemColors.ButtonFace;
			this.dgvOperandDataList[this.colEndOperandNo.Name, row].Style.ForeColor = SystemColors.ButtonFace;
			this.dgvOperandDataList[this.colEndOperandNo.Name, row].ReadOnly = true;

			this.dgvOperandDataList[colNoOfPoints.Name, row].Value = string.Empty;
			this.dgvOperandDataList[this.colNoOfPoints.Name, row].Style.BackColor = SystemColors.ButtonFace;
			this.dgvOperandDataList[this.colNoOfPoints.Name, row].Style.ForeColor = SystemColors.ButtonFace;
			this.dgvOperandDataList[this.colNoOfPoints.Name, row].ReadOnly = true;

			this.dgvOperandDataList[colDataName.Name, row].Value = string.Empty;
			this.dgvOperandDataList[this.colDataName.Name, row].Style.BackColor = SystemColors.ButtonFace;
			this.dgvOperandDataList[this.colDataName.Name, row].Style.ForeColor = SystemColors.ButtonFace;
			this.dgvOperandDataList[this.colDataName.Name, row].ReadOnly = true;
		}

		/// <summary>
		/// Fills the row from its entry when that entry exists and is enabled, and otherwise greys
		/// the row out.
		/// </summary>
		private void UpdateRow(int row)
		{
			IOperandDataBackup operandData = lstOperandDataBackup[row];

			if (operandData != null && operandData.Enabled)
			{
				// The prefix written here must match one of the combo items added in SetupGrid, or
				// the combo cell cannot show it.
				this.dgvOperandDataList[colOperandType.Name, row].Value = GlobalFunctions.GetOperandTypePrefix(operandData.OperandType);

				this.dgvOperandDataList[this.colStartNo.Name, row].Value = operandData.StartNumber.ToString();
				this.dgvOperandDataList[this.colStartNo.Name, row].Style.BackColor = SystemColors.Window;
				this.dgvOperandDataList[this.colStartNo.Name, row].Style.ForeColor = SystemColors.ControlText;
				this.dgvOperandDataList[this.colStartNo.Name, row].ReadOnly = false;

				this.dgvOperandDataList[this.colEndOperandNo.Name, row].Value = operandData.EndNumber.ToString();
				this.dgvOperandDataList[this.colEndOperandNo.Name, row].Style.BackColor = SystemColors.Window;
				this.dgvOperandDataList[this.colEndOperandNo.Name, row].Style.ForeColor = SystemColors.ControlText;
				this.dgvOperandDataList[this.colEndOperandNo.Name, row].ReadOnly = false;

				// For these types both stored numbers go through TalviniaOctalToInteger before
				// subtracting, so the count is taken from the converted values.
				if (GlobalFunctions.ShouldBeInTalviniaOctalFormat(operandData.OperandType))
				{
					uint endNo = GlobalFunctions.TalviniaOctalToInteger(operandData.EndNumber);
					uint startNo = GlobalFunctions.TalviniaOctalToInteger(operandData.StartNumber);
					uint pointCount = endNo - startNo + 1;
					this.dgvOperandDataList[colNoOfPoints.Name, row].Value = pointCount.ToString();
				}
				else
				{
					// The range is inclusive, so start 100 and end 109 give 10 points.
					UInt32 endNo = operandData.EndNumber;
					UInt32 startNo = operandData.StartNumber;
					UInt32 noOfPoints = endNo - startNo + 1;
					this.dgvOperandDataList[colNoOfPoints.Name, row].Value = noOfPoints.ToString();
				}

				this.dgvOperandDataList[this.colNoOfPoints.Name, row].Style.BackColor = SystemColors.Window;
				this.dgvOperandDataList[this.colNoOfPoints.Name, row].Style.ForeColor = SystemColors.ControlText;
				this.dgvOperandDataList[this.colNoOfPoints.Name, row].ReadOnly = false;

				this.dgvOperandDataList[colDataName.Name, row].Value = operandData.DataName;
				this.dgvOperandDataList[this.colDataName.Name, row].Style.BackColor = SystemColors.Window;
				this.dgvOperandDataList[this.colDataName.Name, row].Style.ForeColor = SystemColors.ControlText;
				this.dgvOperandDataList[this.colDataName.Name, row].ReadOnly = false;
			}
			else
			{
				ResetRow(row);
			}
		}

		private void UpdateGrid()
		{
			int rowCount = this.dgvOperandDataList.RowCount;

			for (int row = 0; row < rowCount; row++)
				UpdateRow(row);
		}

		/// <summary>
		/// Builds the 15 rows, numbers them 1 to 15, and rebuilds the combo items from
		/// validOperandTypes, replacing the designer list. It then paints every row from the list.
		/// </summary>
		private void SetupGrid()
		{
			this.colSerialNo.ReadOnly = true;
			this.colSerialNo.DefaultCellStyle.BackColor = SystemColors.ButtonFace;
			this.colSerialNo.DefaultCellStyle.ForeColor = SystemColors.ControlText;

			//NOTE: Create no of rows by default.
			this.dgvOperandDataList.Rows.Add(15);
			
			int rowCount = 15;
			string colName;

			//NOTE: Serial No.
			colName = colSerialNo.Name;
			for (int row = 0; row < rowCount; row++)
				this.dgvOperandDataList[colName, row].Value = row + 1;

			//NOTE: Setup combo items.
			this.colOperandType.Items.Clear();

			int typeCount = validOperandTypes.Length;

			this.colOperandType.Items.Add(xmlResourceManager.GetMLString("IDS_NO_SETTING_0"));

			for (int type = 0; type < typeCount; type++)
				this.colOperandType.Items.Add(GlobalFunctions.GetOperandTypePrefix(validOperandTypes[type]));

			UpdateGrid();
		}

		private void ShowHelp()
		{
			GlobalFunctions.ShowHelp(this, HelpFileType.FILE_WINDLDR, 844);
		}

		#endregion

		#region Event Handling

		private void UploadOperandBackupData_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ShowHelp();
		}

		private void UploadOperandBackupData_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			ShowHelp();
		}

		/// <summary>
		/// Returns an empty string for header indexes (-1), null or empty values, or any exception,
		/// so callers never see null.
		/// </summary>
		private string GetCellValue(int col, int row)
		{
			if (col < 0 || row < 0)
			{
				return string.Empty;
			}

			try
			{
				object cellContent = this.dgvOperandDataList[col, row].Value;
				if (cellContent == null || string.IsNullOrEmpty(cellContent.ToString()))
				{
					return string.Empty;
				}

				return cellContent.ToString();
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Runs after a cell edit is committed. Any parse error falls through to the catch, which
		/// restores the text saved by CellBeginEdit.
		/// </summary>
		private void dgvOperandDataList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				string cellValue = GetCellValue(e.ColumnIndex, e.RowIndex);
				DataGridViewColumn owningColumn = this.dgvOperandDataList.CurrentCell.OwningColumn;
				IOperandDataBackup operandData = lstOperandDataBackup[e.RowIndex];

				if (owningColumn == colStartNo || owningColumn == colEndOperandNo || owningColumn == colNoOfPoints)
				{
					// The result is discarded; the call only makes non-numeric text throw into the
					// catch.
					Convert.ToInt64(cellValue);
				}

				if (owningColumn == colEndOperandNo || owningColumn == colStartNo)
				{
					// Both cells are re-read because only one of them changed. An empty cell makes
					// Convert.ToUInt32 throw, which rolls the edit back.
					UInt32 startNo = Convert.ToUInt32(GetCellValue(colStartNo.Index, e.RowIndex));
					UInt32 endNo = Convert.ToUInt32(GetCellValue(colEndOperandNo.Index, e.RowIndex));
					UInt32 noOfPoints = 1;

					// A reversed range leaves the entry unchanged while the typed text stays in
					// the cell.
					if (startNo > endNo)
					{
						return;
					}

					if (GlobalFunctions.ShouldBeInTalviniaOctalFormat(operandData.OperandType))
					{
						noOfPoints = GlobalFunctions.TalviniaOctalToInteger(endNo) - GlobalFunctions.TalviniaOctalToInteger(startNo) + 1;
						this.dgvOperandDataList[colNoOfPoints.Index, e.RowIndex].Value = noOfPoints.ToString();
					}
					else
					{
						noOfPoints = endNo - startNo + 1;
						this.dgvOperandDataList[colNoOfPoints.Name, e.RowIndex].Value = noOfPoints.ToString();
					}

					operandData.StartNumber = startNo;
					operandData.EndNumber = endNo;
					// BackupData is replaced by one zero per point, so earlier values for this row
					// are dropped.
					operandData.BackupData.Clear();
					operandData.BackupData.AddRange(new long[noOfPoints]);
				}
				else if (owningColumn == colNoOfPoints)
				{
					// Editing the count derives the end number by stepping the start operand
					// forward by count minus one through MonitorOperand. For example, start 10
					// with 5 points calls IncrementOperand(4).
					UInt32 startNo = Convert.ToUInt32(GetCellValue(colStartNo.Index, e.RowIndex));
					UInt32 noOfPoints = Convert.ToUInt32(GetCellValue(colNoOfPoints.Index, e.RowIndex));

					// A count of zero is rejected and the cell gets its saved text back.
					if (noOfPoints < 1)
					{
						this.dgvOperandDataList.CurrentCell.Value = orgValue;
						return;
					}

					string startOperand = GlobalFunctions.GetOperandTypePrefix(operandData.OperandType) + startNo.ToString();
					MonitorOperand monitorOperand = new MonitorOperand(startOperand);
					monitorOperand.IncrementOperand(noOfPoints - 1);

					this.dgvOperandDataList[colEndOperandNo.Index, e.RowIndex].Value = monitorOperand.AllocationNumber.ToString();
					operandData.EndNumber = (UInt32)monitorOperand.AllocationNumber;

					operandData.BackupData.Clear();
					operandData.BackupData.AddRange(new long[noOfPoints]);
				}
				else if (owningColumn == colDataName)
				{
					// An empty name is ignored; the entry keeps its previous name even though the
					// cell now shows nothing.
					if (string.IsNullOrEmpty(cellValue))
					{
						return;
					}

					operandData.DataName = cellValue;
				}
			}
			catch
			{
				this.dgvOperandDataList.CurrentCell.Value = this.orgValue;
			}
		}

		/// <summary>
		/// Saves the text before editing so CellEndEdit, PreviewKeyDown and the catch can roll it
		/// back.
		/// </summary>
		private void dgvOperandDataList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			orgValue = GetCellValue(e.ColumnIndex, e.RowIndex);
		}

		private void cmbOperandType_SelectedIndexChanged(object sender, EventArgs e)
		{
			string opeType = cmbOperandType.SelectedItem.ToString();
			// The row comes from the current cell, because this handler is attached to the shared
			// combo editing control and not to a particular row.
			IOperandDataBackup operandData = lstOperandDataBackup[this.dgvOperandDataList.CurrentCell.RowIndex];

			// Every type stays 16-bit binary except the shift register, a bit device, which
			// switches to bit data below.
			operandData.DataType = EnumMonitorDataType.BINW;

			// Matches the chosen text against the cached prefixes; the "no setting" text and any
			// other text fall to the last branch.
			if (opeType.Equals(strTimerCurrent))
			{
				operandData.OperandType = EnumOperandTypes.TimerCurrent;
			}
			else if (opeType.Equals(strTimerPreset))
			{
				operandData.OperandType = EnumOperandTypes.TimerPreset;
			}
			else if (opeType.Equals(strCounterCurrent))
			{
				operandData.OperandType = EnumOperandTypes.CounterCurrent;
			}
			else if (opeType.Equals(strCounterPreset))
			{
				operandData.OperandType = EnumOperandTypes.CounterPreset;
			}
			else if (opeType.Equals(strShiftRegister))
			{
				operandData.OperandType = EnumOperandTypes.ShiftRegister;
				operandData.DataType = EnumMonitorDataType.BIN1;
			}
			else if (opeType.Equals(strDataRegister))
			{
				operandData.OperandType = EnumOperandTypes.DataRegister;
			}
			else
			{
				// The entry is disabled and deselected, so UpdateRow below greys the row and the
				// closing check skips it.
				operandData.OperandType = EnumOperandTypes.UnKnown;
				operandData.Enabled = false;
				operandData.Selected = false;
			}

			if (operandData.OperandType != EnumOperandTypes.UnKnown)
			{
				operandData.Enabled = true;
				operandData.Selected = true;
			}

			UpdateRow(this.dgvOperandDataList.CurrentCell.RowIndex);
		}

		/// <summary>
		/// The grid reuses its editing control between edits. Removing the handler before adding it
		/// keeps the handler from firing more than once per change.
		/// </summary>
		private void dgvOperandDataList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (this.dgvOperandDataList.CurrentCell.OwningColumn == colOperandType && e.Control is DataGridViewComboBoxEditingControl)
			{
				cmbOperandType = e.Control as ComboBox;
				this.cmbOperandType.SelectedIndexChanged -= new EventHandler(cmbOperandType_SelectedIndexChanged);
				this.cmbOperandType.SelectedIndexChanged += new EventHandler(cmbOperandType_SelectedIndexChanged);
			}
		}

		/// <summary>
		/// Commits any pending edit so CellEndEdit updates the entry before the ranges are checked.
		/// </summary>
		private void UploadOperandBackupData_FormClosing(object sender, FormClosingEventArgs e)
		{
			// To apply the data in the cell when a cell is selected, the EndEdit() method is called 
			if (this.dgvOperandDataList.CurrentCell.IsInEditMode)
			{
				this.dgvOperandDataList.EndEdit();
			}

			// If the upload range error occurs, dialog is not closed by setting DialogResult to None. 
			for (int row = 0; row < 15; row++)
			{
				// Only selected entries are checked. The loop stops at the first failing row and
				// selects its From cell.
				if (lstOperandDataBackup[row].Selected)
				{
					if (!lstOperandDataBackup[row].CheckOperandRange(true))
					{
						this.dgvOperandDataList[this.colStartNo.Name, row].Selected = true;
						this.DialogResult = DialogResult.None;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Escape during an edit writes back the text saved when editing began.
		/// </summary>
		private void dgvOperandDataList_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				if (dgvOperandDataList.CurrentCell.IsInEditMode)
				{
					dgvOperandDataList.CurrentCell.Value = orgValue;
				}
			}
		}

		/// <summary>
		/// Escape outside the grid's edit handling closes the form, which runs the range check in
		/// FormClosing.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				this.Close();
				return true;
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}

		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The combo items and header texts set here are overwritten by SetupGrid and
		/// InitializeResourceStrings.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UploadOperandBackupData));
			this.dgvOperandDataList = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.colSerialNo = new DataGridViewTextBoxColumn();
			this.colOperandType = new DataGridViewComboBoxColumn();
			this.colStartNo = new DataGridViewTextBoxColumn();
			this.colEndOperandNo = new DataGridViewTextBoxColumn();
			this.colNoOfPoints = new DataGridViewTextBoxColumn();
			this.colDataName = new DataGridViewTextBoxColumn();
			((ISupportInitialize)(this.dgvOperandDataList)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvOperandDataList
			// 
			this.dgvOperandDataList.AllowUserToAddRows = false;
			this.dgvOperandDataList.AllowUserToDeleteRows = false;
			this.dgvOperandDataList.AllowUserToResizeColumns = false;
			this.dgvOperandDataList.AllowUserToResizeRows = false;
			this.dgvOperandDataList.BackgroundColor = Color.White;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerCellStyle.BackColor = SystemColors.Control;
			headerCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			headerCellStyle.ForeColor = SystemColors.WindowText;
			headerCellStyle.SelectionBackColor = SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
			headerCellStyle.WrapMode = DataGridViewTriState.True;
			this.dgvOperandDataList.ColumnHeadersDefaultCellStyle = headerCellStyle;
			this.dgvOperandDataList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvOperandDataList.Columns.AddRange(new DataGridViewColumn[] {
				this.colSerialNo,
				this.colOperandType,
				this.colStartNo,
				this.colEndOperandNo,
				this.colNoOfPoints,
				this.colDataName});
			defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = SystemColors.Window;
			defaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			defaultCellStyle.ForeColor = SystemColors.ControlText;
			defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
			defaultCellStyle.SelectionForeColor = SystemColors.ControlText;
			defaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.dgvOperandDataList.DefaultCellStyle = defaultCellStyle;
			this.dgvOperandDataList.Dock = DockStyle.Fill;
			this.dgvOperandDataList.GridColor = Color.FromArgb(208, 215, 229);
			this.dgvOperandDataList.Location = new Point(0, 0);
			this.dgvOperandDataList.MultiSelect = false;
			this.dgvOperandDataList.Name = "dgvOperandDataList";
			this.dgvOperandDataList.RowHeadersVisible = false;
			this.dgvOperandDataList.Size = new Size(676, 389);
			this.dgvOperandDataList.TabIndex = 3;
			this.dgvOperandDataList.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvOperandDataList_CellBeginEdit);
			this.dgvOperandDataList.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dgvOperandDataList_PreviewKeyDown);
			this.dgvOperandDataList.CellEndEdit += new DataGridViewCellEventHandler(this.dgvOperandDataList_CellEndEdit);
			this.dgvOperandDataList.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvOperandDataList_EditingControlShowing);
			// 
			// colSerialNo
			// 
			this.colSerialNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.colSerialNo.HeaderText = "No.";
			this.colSerialNo.Name = "colSerialNo";
			this.colSerialNo.Resizable = DataGridViewTriState.False;
			this.colSerialNo.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colSerialNo.Width = 30;
			// 
			// colOperandType
			// 
			this.colOperandType.HeaderText = "Ope Type";
			this.colOperandType.Items.AddRange(new object[] {
				"No Setting",
				"T (Current)",
				"T (Preset)",
				"C (Current)",
				"C (Preset)",
				"R",
				"D"});
			this.colOperandType.Name = "colOperandType";
			this.colOperandType.Resizable = DataGridViewTriState.False;
			this.colOperandType.Width = 120;
			// 
			// colStartNo
			// 
			this.colStartNo.HeaderText = "From";
			this.colStartNo.Name = "colStartNo";
			this.colStartNo.Resizable = DataGridViewTriState.False;
			this.colStartNo.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colEndOperandNo
			// 
			this.colEndOperandNo.HeaderText = "To";
			this.colEndOperandNo.Name = "colEndOperandNo";
			this.colEndOperandNo.Resizable = DataGridViewTriState.False;
			this.colEndOperandNo.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colNoOfPoints
			// 
			this.colNoOfPoints.HeaderText = "No. of Points";
			this.colNoOfPoints.Name = "colNoOfPoints";
			this.colNoOfPoints.Resizable = DataGridViewTriState.False;
			this.colNoOfPoints.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colDataName
			// 
			this.colDataName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colDataName.HeaderText = "Data Name";
			this.colDataName.Name = "colDataName";
			this.colDataName.Resizable = DataGridViewTriState.False;
			this.colDataName.SortMode = DataGridViewColumnSortMode.Programmatic;
			// 
			// UploadOperandBackupData
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(676, 389);
			this.Controls.Add(this.dgvOperandDataList);
			this.DoubleBuffered = true;
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UploadOperandBackupData";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Tag = "TXT=OPERAND_DATA_LIST_0;";
			this.Text = "Operand Data List";
			this.HelpButtonClicked += new CancelEventHandler(this.UploadOperandBackupData_HelpButtonClicked);
			this.FormClosing += new FormClosingEventHandler(this.UploadOperandBackupData_FormClosing);
			this.HelpRequested += new HelpEventHandler(this.UploadOperandBackupData_HelpRequested);
			((ISupportInitialize)(this.dgvOperandDataList)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
