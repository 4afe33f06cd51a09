/*
 * Builds and runs an input configuration tab with three parts: five special-input group combo
 * boxes, a four-row analog/digital input grid, and an analog output grid whose row count comes
 * from the PLC-type helper. The Initialize overrides create the rows, give each combo cell its own
 * data table, and set default values. SetData copies a settings object into the special-input
 * bytes, the per-group parameter buffers and both grids, then calls UpdateControl to reapply
 * locking and colors to every row. While a cell is edited, EditingControlShowing attaches handlers
 * to the live editor, the Update*Ctrl methods lock or reset cells, and CellEndEdit detaches the
 * handlers and clamps Min/Max. GetData writes the same state back to the settings object.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindLDR.Globals;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager.FT2ATouch
{
	/// <summary>
	/// Keeps each live editing control in a field while its cell is edited, so that the handler
	/// attached when editing starts can be removed in the matching CellEndEdit handler.
	/// </summary>
	internal class InputConfigurationTab : UctrlInputConfiguration
	{
		/// <summary>
		/// Editor of the signal-type cell in the analog/digital grid while that cell is being
		/// edited, and null otherwise. When it is non-null, gridViewADInput_CellEndEdit detaches
		/// its handler and refreshes the row.
		/// </summary>
		protected DataGridViewComboBoxEditingControl cmbSignalType;

		/// <summary>
		/// Editor of the Digital/Analog type cell while it is being edited.
		/// gridViewADInput_CellPainting reads its live text, so the row turns grey or normal before
		/// the edit is committed.
		/// </summary>
		protected DataGridViewComboBoxEditingControl cmbADType;

		/// <summary>
		/// Display/value pairs for the type combo: value 0 is Digital and 1 is Analog. The update
		/// and paint code compare the display text, not the value.
		/// </summary>
		protected ItemData[] adTypeItems;

		/// <summary>
		/// Signal-type choices for input rows; values 0 and 1 are what the Type cells store.
		/// </summary>
		protected ItemData[] signalTypeItems;

		/// <summary>
		/// Data-format choices for input rows: 0 is Binary data and 1 is Optional range.
		/// </summary>
		protected ItemData[] dataTypeItems;

		/// <summary>
		/// Editor of an output row's signal-type cell during an edit; null outside an edit.
		/// </summary>
		protected DataGridViewComboBoxEditingControl aoCmbSignalType;

		/// <summary>
		/// Editor of an output row's data-format cell during an edit; null outside an edit.
		/// </summary>
		protected DataGridViewComboBoxEditingControl aoCmbDataType;

		/// <summary>
		/// Integer editor of an output-grid cell during an edit; dgvAnalogOutputs_CellEndEdit uses
		/// it to clamp Min/Max.
		/// </summary>
		protected DataGridViewIntegerInputEditingControl aoIntergerMinMax;

		/// <summary>
		/// Signal type the output row had before the current selection change. It is set when
		/// editing starts, updated after each change, and reset to null at end of edit.
		/// UpdateAnalogOutputCtrl uses it to detect a change made while the row was Unused.
		/// </summary>
		protected EnumAOSignalType? preSignalType;

		private ItemData[] aoSignalTypeItems;

		private ItemData[] aoDataTypeItems;

		/// <summary>
		/// ADTDigital and ADTAnalog match the values 0 and 1 stored in the type column cells.
		/// </summary>
		protected const int ADTDigital = 0;

		protected const int ADTAnalog = 1;

		/// <summary>
		/// Row whose type combo is being edited, or -1. CellPainting checks it together with
		/// cmbADType to decide which row is judged by live editor text.
		/// </summary>
		protected int cmbADtypeSeletedIndex = -1;

		/// <summary>
		/// Row whose output signal-type combo is being edited, or -1; dgvAnalogOutputs_CellPainting
		/// uses it the same way as the input grid does.
		/// </summary>
		protected int editingAoCmbSignalTypeRowIndex = -1;

		/// <summary>
		/// Created once here and inserted by InsertADTypeColumn; because a DataGridView column can
		/// belong to only one grid, the insertion must happen only once.
		/// </summary>
		private DataGridViewComboBoxColumn cmbADTypeColumn = new DataGridViewComboBoxColumn();

		private DataGridViewCellStyle cmbADTypeColumnCellStyle = new DataGridViewCellStyle();

		/// <summary>
		/// Enabled colors go on editable cells; the disabled pair marks locked cells.
		/// </summary>
		protected readonly Color EnabledBackColor = Color.White;

		/// <summary>
		/// DisabledBackColor also fills the cells that the CellPainting handlers paint as blank
		/// grey.
		/// </summary>
		protected readonly Color DisabledBackColor = Color.Silver;

		protected readonly Color EnabledFontColor = SystemColors.ControlText;

		protected readonly Color DisabledFontColor = Color.Gray;

		public InputConfigurationTab() : base(false)
		{
		}

		protected override void InitializeInputFilters()
		{
			InitializeInputFilters(15, false);
		}

		protected override void InitializeSpecialInputs()
		{
			// Relabels groups 1, 2 and 5 with the inputs they cover.
			grpBoxGroup1.Text = XMLResourceManager.Default.GetMLString("GROUP1_I0_I1", "Group 1 (I0 - I1):");
			((BaseItem)grpBoxGroup1).Tag = string.Empty;
			grpBoxGroup2.Text = XMLResourceManager.Default.GetMLString("GROUP2_I2", "Group 2 (I2):");
			((BaseItem)grpBoxGroup2).Tag = string.Empty;
			grpBoxGroup5.Text = XMLResourceManager.Default.GetMLString("GROUP5_I5", "Group 5 (I5):");
			((BaseItem)grpBoxGroup5).Tag = string.Empty;
			((BaseItem)itemContainer39).Visible = false;
			((BaseItem)grpBoxGroup6).Visible = false;
			// Group 6 and its container, combo and button are hidden, so this tab works with five
			// groups, indices 0 to 4.
			cmbGroup6.Visible = false;
			btnChangeGroup6.Visible = false;
			// One 16-byte parameter buffer per group, indexed like specialInputs. SetData and
			// GetData copy whole buffers into and out of these, so they must exist before SetData
			// runs.
			listHscParameters.Clear();
			for (int i = 0; i < 5; i++)
			{
				listHscParameters.Add(new byte[16]);
			}
			// Each combo's Tag holds its zero-based group index. cmbGroup_SelectionChange unboxes
			// it as int to pick entries in specialInputs, listHscParameters and cmbbeforeIndex.
			cmbGroup1.Tag = 0;
			Utility.AddItemsToComboBox(cmbGroup1, GetSpecialInputsItemsForComboboxN(0));
			cmbGroup2.Tag = 1;
			Utility.AddItemsToComboBox(cmbGroup2, GetSpecialInputsItemsForComboboxN(1));
			cmbGroup3.Tag = 2;
			Utility.AddItemsToComboBox(cmbGroup3, GetSpecialInputsItemsForComboboxN(2));
			cmbGroup4.Tag = 3;
			Utility.AddItemsToComboBox(cmbGroup4, GetSpecialInputsItemsForComboboxN(3));
			cmbGroup5.Tag = 4;
			Utility.AddItemsToComboBox(cmbGroup5, GetSpecialInputsItemsForComboboxN(4));
		}

		/// <summary>
		/// Returns the localized choices for a zero-based group, and null for any other number.
		/// Index 0 offers the two/single-phase counter, indices 1 to 3 add Frequency Measurement as
		/// item 4, and index 4 has four items. The item order is the index order that
		/// cmbGroup_SelectionChange switches on.
		/// </summary>
		protected string[] GetSpecialInputsItemsForComboboxN(int groupNo0ori)
		{
			string[] items = null;
			switch (groupNo0ori)
			{
				case 0:
					return new string[4]
					{
						GetResourceString("IDS_NORMAL_INPUT", "Normal Input"),
						GetResourceString("IDS_TWO_SINGLE_PHASE_HIGH_SPEED_COUNTER", "Two/Single-phase High-speed Counter"),
						GetResourceString("IDS_CATCH_INPUT", "Catch Input"),
						GetResourceString("IDS_INTERRUPT_INPUT", "Interrupt Input")
					};
				case 1:
				case 2:
				case 3:
					return new string[5]
					{
						GetResourceString("IDS_NORMAL_INPUT", "Normal Input"),
						GetResourceString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER", "Single-phase High-speed Counter"),
						GetResourceString("IDS_CATCH_INPUT", "Catch Input"),
						GetResourceString("IDS_INTERRUPT_INPUT", "Interrupt Input"),
						GetResourceString("IDS_FREQUENCY_MEASUREMENT", "Frequency Measurement")
					};
				case 4:
					return new string[4]
					{
						GetResourceString("IDS_NORMAL_INPUT", "Normal Input"),
						GetResourceString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER", "Single-phase High-speed Counter"),
						GetResourceString("IDS_CATCH_INPUT", "Catch Input"),
						GetResourceString("IDS_INTERRUPT_INPUT", "Interrupt Input")
					};
				default:
					return items;
			}
		}

		/// <summary>
		/// Configures the Digital/Analog type column and inserts it at index 1, right after the
		/// address column. gridViewADInput_CellPainting relies on this position when it leaves
		/// columns 0 and 1 untouched.
		/// </summary>
		protected void InsertADTypeColumn()
		{
			cmbADTypeColumnCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cmbADTypeColumn.DefaultCellStyle = cmbADTypeColumnCellStyle;
			// The column shows no drop-down by default. Each cell later switches its own
			// DisplayStyle to ComboBox, and the drop-down button appears only on the current cell.
			cmbADTypeColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			cmbADTypeColumn.DisplayStyleForCurrentCellOnly = true;
			cmbADTypeColumn.Frozen = true;
			cmbADTypeColumn.HeaderText = "Type";
			cmbADTypeColumn.MaxDropDownItems = 2;
			cmbADTypeColumn.Name = "cmbADTypeColumn";
			cmbADTypeColumn.Resizable = DataGridViewTriState.False;
			gridViewADInput.Columns.Insert(1, cmbADTypeColumn);
		}

		/// <summary>
		/// Sets up the four analog/digital input rows. Each row starts as Digital, with filter 10,
		/// signal type 0, data type 0 and the binary-data Min/Max from the PLC-type helper.
		/// UpdateControl later greys out the configuration cells of Digital rows.
		/// </summary>
		protected override void InitializeAnalogInputs()
		{
			((BaseItem)lblAnalogDigitalInputs).Text = XMLResourceManager.Default.GetMLString("IDS_ANALOG_DIGITAL", "Analog/Digital Inputs");
			((BaseItem)lblAnalogDigitalInputs).Tag = string.Empty;
			adTypeItems = new ItemData[2]
			{
				new ItemData(GetResourceString("INPUT_SETTING_DIGITAL_01", "Digital"), 0),
				new ItemData(GetResourceString("INPUT_SETTING_ANALOG_01", "Analog"), 1)
			};
			signalTypeItems = new ItemData[2]
			{
				new ItemData(GetResourceString("SIGNALTYPE_0", "0 to 10V DC"), 0),
				new ItemData(GetResourceString("SIGNALTYPE_1", "4 to 20mA DC"), 1)
			};
			dataTypeItems = new ItemData[2]
			{
				new ItemData(GetResourceString("ANALOG_INPUT_DATA_TYPE_BINARY", "Binary data"), 0),
				new ItemData(GetResourceString("ANALOG_INPUT_DATA_TYPE_OPTIONAL_RANGE", "Optional range"), 1)
			};
			gridViewADInput.ShowCellToolTips = false;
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
			// Rows use the enabled colors for both the normal and selected states, so selecting a
			// row does not recolor it; disabled looks are set per cell.
			for (int i = 0; i < 4; i++)
			{
				DataGridViewRow dataGridViewRow = new DataGridViewRow();
				dataGridViewRow.DefaultCellStyle.BackColor = (dataGridViewRow.DefaultCellStyle.SelectionBackColor = EnabledBackColor);
				dataGridViewRow.DefaultCellStyle.ForeColor = (dataGridViewRow.DefaultCellStyle.SelectionForeColor = EnabledFontColor);
				dataGridViewRow.Resizable = DataGridViewTriState.False;
				dataGridViewRow.Height = 21;
				gridViewADInput.Rows.Add(dataGridViewRow);
			}
			for (int j = 0; j < gridViewADInput.Rows.Count; j++)
			{
				// Row 0 reads I12 (AI0) and row 3 reads I15 (AI3). The address cell is read-only
				// and grey.
				gridViewADInput.Rows[j].Cells["AnalogDigitalAddress"].Value = string.Format("I{0} (AI{1})", 12 + j, j);
				gridViewADInput.Rows[j].Cells["AnalogDigitalAddress"].Style.BackColor = DisabledBackColor;
				gridViewADInput.Rows[j].Cells["AnalogDigitalAddress"].ReadOnly = true;
				// Each combo cell gets its own DataTable with Display and Value columns. The
				// cell's Value is therefore the int from ItemData.Value, while its FormattedValue
				// is the localized text that the update methods compare.
				System.Data.DataTable adTypeTable = new System.Data.DataTable();
				adTypeTable.Columns.Add("Display", typeof(string));
				adTypeTable.Columns.Add("Value", typeof(int));
				foreach (ItemData adTypeItem in adTypeItems)
				{
					DataRow adTypeRow = adTypeTable.NewRow();
					adTypeRow["Display"] = adTypeItem.Display;
					adTypeRow["Value"] = adTypeItem.Value;
					adTypeTable.Rows.Add(adTypeRow);
				}
				adTypeTable.AcceptChanges();
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["cmbADTypeColumn"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["cmbADTypeColumn"]).DataSource = adTypeTable;
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["cmbADTypeColumn"]).DisplayMember = "Display";
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["cmbADTypeColumn"]).ValueMember = "Value";
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["cmbADTypeColumn"]).Value = 0;
				// The filter default is stored as a byte; GetData parses it back with byte.Parse.
				gridViewADInput.Rows[j].Cells["AnalogDigitalType"].Value = (byte)10;
				System.Data.DataTable signalTypeTable = new System.Data.DataTable();
				signalTypeTable.Columns.Add("Display", typeof(string));
				signalTypeTable.Columns.Add("Value", typeof(int));
				foreach (ItemData signalTypeItem in signalTypeItems)
				{
					DataRow signalTypeRow = signalTypeTable.NewRow();
					signalTypeRow["Display"] = signalTypeItem.Display;
					signalTypeRow["Value"] = signalTypeItem.Value;
					signalTypeTable.Rows.Add(signalTypeRow);
				}
				signalTypeTable.AcceptChanges();
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["Type"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["Type"]).DataSource = signalTypeTable;
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["Type"]).DisplayMember = "Display";
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["Type"]).ValueMember = "Value";
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["Type"]).Value = 0;
				System.Data.DataTable dataTypeTable = new System.Data.DataTable();
				dataTypeTable.Columns.Add("Display", typeof(string));
				dataTypeTable.Columns.Add("Value", typeof(int));
				foreach (ItemData dataTypeItem in dataTypeItems)
				{
					DataRow dataTypeRow = dataTypeTable.NewRow();
					dataTypeRow["Display"] = dataTypeItem.Display;
					dataTypeRow["Value"] = dataTypeItem.Value;
					dataTypeTable.Rows.Add(dataTypeRow);
				}
				dataTypeTable.AcceptChanges();
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["chkDataType"]).DataSource = dataTypeTable;
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["chkDataType"]).DisplayMember = "Display";
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["chkDataType"]).ValueMember = "Value";
				((DataGridViewComboBoxCell)(object)gridViewADInput.Rows[j].Cells["chkDataType"]).Value = 0;
				// Min/Max start at the binary-data range the helper reports for this channel.
				PLCTypeDependentFunctionality.Instance.GetConfigurableResolutionForAIBinaryData(j, out int min, out int max);
				gridViewADInput.Rows[j].Cells["Min"].Value = min;
				gridViewADInput.Rows[j].Cells["Max"].Value = max;
				gridViewADInput.Rows[j].Cells["Data"].Style.BackColor = DisabledBackColor;
				gridViewADInput.Rows[j].Cells["Data"].Style.ForeColor = EnabledFontColor;
				gridViewADInput.Rows[j].Cells["Data"].Value = string.Empty;
				gridViewADInput.Rows[j].Cells["Status"].Style.BackColor = DisabledBackColor;
				gridViewADInput.Rows[j].Cells["Status"].Style.ForeColor = EnabledFontColor;
				gridViewADInput.Rows[j].Cells["Status"].Value = string.Empty;
				gridViewADInput.Rows[j].Frozen = true;
			}
			AdjustSize(gridViewADInput);
		}

		/// <summary>
		/// Hides the analog output controls when the PLC type has none. Otherwise it builds one row
		/// per local output address, each starting as Unused with Binary data and Min/Max of 0 and
		/// 4095.
		/// </summary>
		protected override void InitializeAnalogOutputs()
		{
			if (!PLCTypeDependentFunctionality.Instance.SupportsAnalogOutputs())
			{
				SetVisibleForAnalogOutputControls(false);
				return;
			}
			aoSignalTypeItems = new ItemData[3]
			{
				new ItemData(XMLResourceManager.Default.GetMLString("ANALOG_INPUT_SIGNAL_TYPE_0_10VDC", "0 to 10V DC"), 0),
				new ItemData(XMLResourceManager.Default.GetMLString("SIGNALTYPE_1", "4 to 20mA DC"), 1),
				new ItemData(XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"), 2)
			};
			aoDataTypeItems = new ItemData[2]
			{
				new ItemData(XMLResourceManager.Default.GetMLString("ANALOG_INPUT_DATA_TYPE_BINARY", "Binary data"), 0),
				new ItemData(XMLResourceManager.Default.GetMLString("ANALOG_INPUT_DATA_TYPE_OPTIONAL_RANGE", "Optional range"), 1)
			};
			// Register names for the Data and Status columns, indexed by row number; each array
			// has two entries.
			string[] dataRegisters = new string[2]
			{
			"D8044",
			"D8045"
			};
			string[] statusRegisters = new string[2]
			{
			"D8046",
			"D8047"
			};
			dgvAnalogOutputs.ShowCellToolTips = false;
			dgvAnalogOutputs.Columns["AOAddress"].HeaderText = XMLResourceManager.Default.GetMLString("ANALOG_DIGITAL_ADDRESS_0", "Address");
			dgvAnalogOutputs.Columns["AOSignalType"].HeaderText = XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_0", "Signal Type");
			dgvAnalogOutputs.Columns["AODataType"].HeaderText = XMLResourceManager.Default.GetMLString("DATA_FORMAT_ANALOG_IO_0", "Data Format");
			dgvAnalogOutputs.Columns["AOMin"].HeaderText = XMLResourceManager.Default.GetMLString("MIN_0", "Min.");
			dgvAnalogOutputs.Columns["AOMax"].HeaderText = XMLResourceManager.Default.GetMLString("MAX_0", "Max.");
			dgvAnalogOutputs.Columns["AOData"].HeaderText = XMLResourceManager.Default.GetMLString("ANALOG_INPUT_DATA", "Data");
			dgvAnalogOutputs.Columns["AOStatus"].HeaderText = XMLResourceManager.Default.GetMLString("ANALOG_INPUT_STATUS", "Status");
			// Row count comes from the local analog output address range reported for the current
			// PLC type.
			int count = PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(EnumAnalogIOLocation.OnlyLocal).Count;
			for (int i = 0; i < count; i++)
			{
				DataGridViewRow dataGridViewRow = new DataGridViewRow();
				dataGridViewRow.DefaultCellStyle.BackColor = EnabledBackColor;
				dataGridViewRow.DefaultCellStyle.SelectionBackColor = EnabledBackColor;
				dataGridViewRow.DefaultCellStyle.ForeColor = EnabledFontColor;
				dataGridViewRow.DefaultCellStyle.SelectionForeColor = EnabledFontColor;
				dataGridViewRow.Resizable = DataGridViewTriState.False;
				dataGridViewRow.Height = 21;
				dgvAnalogOutputs.Rows.Add(dataGridViewRow);
			}
			for (int j = 0; j < dgvAnalogOutputs.RowCount; j++)
			{
				dgvAnalogOutputs.Rows[j].Frozen = true;
				// Rows are labelled AQ0, AQ1 and so on, and the address cell is read-only.
				dgvAnalogOutputs["AOAddress", j].Value = string.Format("AQ{0}", j);
				dgvAnalogOutputs["AOAddress", j].Style.BackColor = DisabledBackColor;
				dgvAnalogOutputs["AOAddress", j].ReadOnly = true;
				System.Data.DataTable signalTypeTable = new System.Data.DataTable();
				signalTypeTable.Columns.Add("Display", typeof(string));
				signalTypeTable.Columns.Add("Value", typeof(int));
				foreach (ItemData signalTypeItem in aoSignalTypeItems)
				{
					DataRow signalTypeRow = signalTypeTable.NewRow();
					signalTypeRow["Display"] = signalTypeItem.Display;
					signalTypeRow["Value"] = signalTypeItem.Value;
					signalTypeTable.Rows.Add(signalTypeRow);
				}
				signalTypeTable.AcceptChanges();
				((DataGridViewComboBoxCell)(object)dgvAnalogOutputs["AOSignalType", j]).DataSource = signalTypeTable;
				((DataGridViewComboBoxCell)(object)dgvAnalogOutputs["AOSignalType", j]).DisplayMember = "Display";
				((DataGridViewComboBoxCell)(object)dgvAnalogOutputs["AOSignalType", j]).ValueMember = "Value";
				((DataGridViewComboBoxCell)(object)dgvAnalogOutputs["AOSignalType", j]).Value = (int)EnumAOSignalType.NotUsed;
				System.Data.DataTable dataTypeTable = new System.Data.DataTable();
				dataTypeTable.Columns.Add("Display", typeof(string));
				dataTypeTable.Columns.Add("Value", typeof(int));
				foreach (ItemData dataTypeItem in aoDataTypeItems)
				{
					DataRow dataTypeRow = dataTypeTable.NewRow();
					dataTypeRow["Display"] = dataTypeItem.Display;
					dataTypeRow["Value"] = dataTypeItem.Value;
					dataTypeTable.Rows.Add(dataTypeRow);
				}
				dataTypeTable.AcceptChanges();
				((DataGridViewComboBoxCell)(object)dgvAnalogOutputs["AODataType", j]).DataSource = dataTypeTable;
				((DataGridViewComboBoxCell)(object)dgvAnalogOutputs["AODataType", j]).ValueMember = "Value";
				((DataGridViewComboBoxCell)(object)dgvAnalogOutputs["AODataType", j]).DisplayMember = "Display";
				((DataGridViewComboBoxCell)(object)dgvAnalogOutputs["AODataType", j]).Value = 0;
				// 0 to 4095 is the same range that UpdateAnalogOutputCtrl and GetData apply
				// whenever a row is Binary data or Unused.
				dgvAnalogOutputs["AOMin", j].Value = 0;
				dgvAnalogOutputs["AOMin", j].Style.ForeColor = EnabledFontColor;
				dgvAnalogOutputs["AOMax", j].Value = 4095;
				dgvAnalogOutputs["AOMin", j].Style.ForeColor = EnabledFontColor;
				dgvAnalogOutputs["AOData", j].Value = dataRegisters[j];
				dgvAnalogOutputs["AOData", j].Style.BackColor = DisabledBackColor;
				dgvAnalogOutputs["AOData", j].Style.ForeColor = EnabledFontColor;
				dgvAnalogOutputs["AOStatus", j].Value = statusRegisters[j];
				dgvAnalogOutputs["AOStatus", j].Style.BackColor = DisabledBackColor;
				dgvAnalogOutputs["AOStatus", j].Style.ForeColor = EnabledFontColor;
				gridViewADInput.Rows[j].Frozen = true;
			}
			AdjustSize(dgvAnalogOutputs);
		}

		/// <summary>
		/// Looks up a localized string, falling back to defaultStr.
		/// </summary>
		protected string GetResourceString(string id, string defaultStr)
		{
			return XMLResourceManager.Default.GetMLString(id, defaultStr);
		}

		/// <summary>
		/// Returns the display text of the first item whose Value equals id, or an empty string
		/// when no item matches.
		/// </summary>
		private string GetItemDataString(int id, ItemData[] itemData)
		{
			foreach (ItemData item in itemData)
			{
				if (item.Value == id)
				{
					return item.Display;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Reverse lookup by exact display text. It throws when no item matches, so callers must
		/// pass a FormattedValue or combo text taken from the same item set.
		/// </summary>
		private int GetItemDataValue(string display, ItemData[] itemData)
		{
			foreach (ItemData item in itemData)
			{
				if (item.Display == display)
				{
					return item.Value;
				}
			}
			throw new Exception("GetItemDataValue: An invalid string is set.");
		}

		private string GetADTypeString(int id)
		{
			return GetItemDataString(id, adTypeItems);
		}

		private string GetSignalDataString(int id)
		{
			return GetItemDataString(id, signalTypeItems);
		}

		private string GetDataTypeString(int id)
		{
			return GetItemDataString(id, dataTypeItems);
		}

		/// <summary>
		/// Refreshes every control from the current state. The group combos are loaded and then
		/// updated from specialInputs, and their indexes are saved as the cancel targets. Each grid
		/// row is then refreshed with EnumColumnType.All, which keeps stored values and reapplies
		/// read-only flags and colors.
		/// </summary>
		protected override void UpdateControl()
		{
			LoadSpecialInputsCtrl(cmbGroup1);
			LoadSpecialInputsCtrl(cmbGroup2);
			LoadSpecialInputsCtrl(cmbGroup3);
			LoadSpecialInputsCtrl(cmbGroup4);
			LoadSpecialInputsCtrl(cmbGroup5);
			UpdateSpecialInputsCtrl(cmbGroup1, btnChangeGroup1);
			UpdateSpecialInputsCtrl(cmbGroup2, btnChangeGroup2);
			UpdateSpecialInputsCtrl(cmbGroup3, btnChangeGroup3);
			UpdateSpecialInputsCtrl(cmbGroup4, btnChangeGroup4);
			UpdateSpecialInputsCtrl(cmbGroup5, btnChangeGroup5);
			// cmbbeforeIndex holds the last committed selection per group;
			// cmbGroup_SelectionChange restores it when a dialog is cancelled.
			cmbbeforeIndex[0] = cmbGroup1.SelectedIndex;
			cmbbeforeIndex[1] = cmbGroup2.SelectedIndex;
			cmbbeforeIndex[2] = cmbGroup3.SelectedIndex;
			cmbbeforeIndex[3] = cmbGroup4.SelectedIndex;
			cmbbeforeIndex[4] = cmbGroup5.SelectedIndex;
			for (int i = 0; i < gridViewADInput.Rows.Count; i++)
			{
				DataGridViewRow dataGridViewRow = gridViewADInput.Rows[i];
				UpdateAnalogInputCtrl(InputConfigurationTab.EnumColumnType.All, i, dataGridViewRow.Cells["cmbADTypeColumn"].FormattedValue.ToString(), dataGridViewRow.Cells["chkDataType"].FormattedValue.ToString(), dataGridViewRow.Cells["Type"].FormattedValue.ToString());
			}
			for (int j = 0; j < dgvAnalogOutputs.Rows.Count; j++)
			{
				DataGridViewRow currentRow = dgvAnalogOutputs.Rows[j];
				UpdateAnalogOutputCtrl(currentRow, InputConfigurationTab.EnumColumnType.All, currentRow.Cells["AODataType"].FormattedValue.ToString(), currentRow.Cells["AOSignalType"].FormattedValue.ToString());
			}
		}

		/// <summary>
		/// Only group 1 (index 0) affects another combo. If bit 0x80 of its first parameter byte is
		/// set and its mode is 2 or 3, group 2's combo is replaced by one reset-input entry and
		/// locked. Otherwise, if group 2 was locked, its normal list comes back with Normal Input
		/// selected.
		/// </summary>
		protected override void UpdateSpecialInputCtrl(byte[] arrHSCSettings, int groupID, byte specialInput)
		{
			if (groupID != 0)
			{
				return;
			}
			// The low four bits of a special-input byte hold the mode. cmbGroup_SelectionChange
			// writes, among others, 1 for normal, 2 or 3 for the counter, 6 for frequency
			// measurement and 7 for the group 2 reset input.
			byte inputMode = (byte)(specialInput & 0xFu);
			if ((arrHSCSettings[0] & 0x80u) != 0 && (inputMode == 3 || inputMode == 2))
			{
				Utility.AddItemsToComboBox(cmbGroup2, new string[1]
				{
					string.Format(XMLResourceManager.Default.GetMLString("IDS_RESET_INPUT_FOR_GROUP", "Reset Input for Group {0}"), 1)
				});
				cmbGroup2.SelectedIndex = 0;
				btnChangeGroup2.Enabled = (cmbGroup2.Enabled = false);
			}
			else if (!cmbGroup2.Enabled)
			{
				Utility.AddItemsToComboBox(cmbGroup2, GetSpecialInputsItemsForComboboxN(1));
				cmbGroup2.Enabled = true;
				// Saves index 0 as group 2's committed selection, so a later cancel does not
				// revert to the removed reset entry.
				cmbbeforeIndex[groupID + 1] = (cmbGroup2.SelectedIndex = 0);
				btnChangeGroup2.Enabled = false;
			}
		}

		/// <summary>
		/// Applies a new selection in a group combo. Normal Input and Frequency Measurement are
		/// stored directly. The counter, catch and interrupt choices open dialogs and write the
		/// byte only on OK, and a cancelled dialog returns the combo to its last committed index.
		/// </summary>
		protected override void cmbGroup_SelectionChange(ComboBoxEx cmb, ButtonX btn)
		{
			// Starts as OK so the cases without a dialog commit at once.
			DialogResult dialogResult = DialogResult.OK;
			int groupIndex = (int)cmb.Tag;
			switch (cmb.SelectedIndex)
			{
				case 0:
				case 4:
					// Index 0 stores 0x40|1 = 65, and index 4 stores 0x40|6 = 70.
					specialInputs[groupIndex] = (byte)(0x40 | ((cmb.SelectedIndex != 0) ? 6 : 1));
					break;
				case 1:
					using (FT1AHSCSettingsDialog hscSettingsDialog = new FT1AHSCSettingsDialog(listHscParameters[groupIndex], tagProvider, groupIndex, specialInputs[groupIndex], false))
					{
						dialogResult = hscSettingsDialog.ShowDialog();
						if (dialogResult == DialogResult.OK)
						{
							// OperationMode 0 gives mode 3 and any other value gives 2. Bit 0x40
							// (64) is then added when KeepHscCurrentValue is set, so mode 3 with
							// keep set stores 67.
							specialInputs[groupIndex] = ((hscSettingsDialog.OperationMode != 0) ? ((byte)2) : ((byte)3));
							specialInputs[groupIndex] |= (byte)((!hscSettingsDialog.KeepHscCurrentValue) ? 0 : 64);
						}
					}
					break;
				case 2:
					using (CatchInputDialog catchInputDialog = new CatchInputDialog(specialInputs[groupIndex], 2))
					{
						if (DialogResult.OK == (dialogResult = catchInputDialog.ShowDialog()))
						{
							specialInputs[groupIndex] = catchInputDialog.inputFunction;
						}
					}
					break;
				case 3:
					using (CatchInputDialog interruptInputDialog = new CatchInputDialog(specialInputs[groupIndex], 3))
					{
						if (DialogResult.OK == (dialogResult = interruptInputDialog.ShowDialog()))
						{
							specialInputs[groupIndex] = interruptInputDialog.inputFunction;
						}
					}
					break;
			}
			if (DialogResult.OK == dialogResult)
			{
				cmbbeforeIndex[groupIndex] = cmb.SelectedIndex;
			}
			else
			{
				cmb.SelectedIndex = cmbbeforeIndex[groupIndex];
			}
			// Group 1 drives group 2's byte. When group 1's mode is 2 or 3 and bit 0x80 of its
			// first parameter byte is set, group 2 becomes 71 (0x40|7). Otherwise a leftover mode
			// 7 in group 2 is reset to 65, the value Normal Input stores.
			if (groupIndex == 0)
			{
				if (((specialInputs[groupIndex] & 0xF) == 3 || (specialInputs[groupIndex] & 0xF) == 2) && (listHscParameters[groupIndex][0] & 0x80u) != 0)
				{
					specialInputs[groupIndex + 1] = 71;
				}
				else if ((specialInputs[groupIndex + 1] & 0xF) == 7)
				{
					specialInputs[groupIndex + 1] = 65;
				}
			}
			UpdateSpecialInputsCtrl(cmb, btn);
		}

		/// <summary>
		/// Left empty, so this hook does nothing for this tab.
		/// </summary>
		protected override void UpdateSpecialInputsData(int groupID, int coutingMode)
		{
		}

		/// <summary>
		/// This overload is empty; every analog input refresh goes through the five-argument
		/// overload below.
		/// </summary>
		protected override void UpdateAnalogInputCtrl(int rowIndex, string dataType)
		{
		}

		/// <summary>
		/// Recomputes one analog/digital row from its type, data-format and signal texts.
		/// changeType says whether this is a refresh (All) or a reaction to a specific combo. Only
		/// an ADType change resets filter, signal type and data format, and only a specific change
		/// resets optional-range Min/Max, so a refresh keeps stored values.
		/// </summary>
		protected virtual void UpdateAnalogInputCtrl(EnumColumnType changeType, int rowIndex, string adType, string dataType, string signalType)
		{
			DataGridViewRow currentRow = gridViewADInput.Rows[rowIndex];
			// Colors one cell as enabled or disabled; read-only flags are set separately.
			Action<string, bool> action = delegate (string col, bool value)
			{
				currentRow.Cells[col].Style.BackColor = (value ? EnabledBackColor : DisabledBackColor);
				currentRow.Cells[col].Style.ForeColor = (value ? EnabledFontColor : DisabledFontColor);
			};
			// Digital row: every configuration cell is locked and reset to its default, and Data
			// and Status are cleared. The comparison uses text, so adType must be the
			// FormattedValue or the live combo text, not the stored int.
			if (adType == GetADTypeString(0))
			{
				action("AnalogDigitalType", false);
				currentRow.Cells["AnalogDigitalType"].ReadOnly = true;
				currentRow.Cells["AnalogDigitalType"].Value = (byte)10;
				action("Type", false);
				currentRow.Cells["Type"].ReadOnly = true;
				currentRow.Cells["Type"].Value = 0;
				action("chkDataType", false);
				currentRow.Cells["chkDataType"].ReadOnly = true;
				currentRow.Cells["chkDataType"].Value = 0;
				PLCTypeDependentFunctionality.Instance.GetConfigurableResolutionForAIBinaryData(rowIndex, out int min, out int max);
				action("Min", false);
				currentRow.Cells["Min"].ReadOnly = true;
				currentRow.Cells["Min"].Value = min;
				action("Max", false);
				currentRow.Cells["Max"].ReadOnly = true;
				currentRow.Cells["Max"].Value = max;
				currentRow.Cells["Data"].Value = string.Empty;
				currentRow.Cells["Status"].Value = string.Empty;
				return;
			}
			action("AnalogDigitalType", true);
			currentRow.Cells["AnalogDigitalType"].ReadOnly = false;
			if (changeType == InputConfigurationTab.EnumColumnType.ADType)
			{
				currentRow.Cells["AnalogDigitalType"].Value = (byte)10;
			}
			action("Type", true);
			currentRow.Cells["Type"].ReadOnly = false;
			if (changeType == InputConfigurationTab.EnumColumnType.ADType)
			{
				currentRow.Cells["Type"].Value = 0;
			}
			action("chkDataType", true);
			currentRow.Cells["chkDataType"].ReadOnly = false;
			if (changeType == InputConfigurationTab.EnumColumnType.ADType)
			{
				currentRow.Cells["chkDataType"].Value = 0;
			}
			// Binary data: Min/Max are read-only but keep the normal font color so the fixed range
			// stays readable. They are refilled only when the helper returns true.
			if (dataType == GetDataTypeString(0))
			{
				action("Min", false);
				action("Max", false);
				currentRow.Cells["Min"].ReadOnly = true;
				currentRow.Cells["Max"].ReadOnly = true;
				currentRow.Cells["Min"].Style.ForeColor = EnabledFontColor;
				currentRow.Cells["Max"].Style.ForeColor = EnabledFontColor;
				if (PLCTypeDependentFunctionality.Instance.GetConfigurableResolutionForAIBinaryData(rowIndex, out int binaryMin, out int binaryMax))
				{
					currentRow.Cells["Min"].Value = binaryMin;
					currentRow.Cells["Max"].Value = binaryMax;
				}
			}
			else
			{
				action("Min", true);
				action("Max", true);
				currentRow.Cells["Min"].ReadOnly = false;
				currentRow.Cells["Max"].ReadOnly = false;
				// Optional range: turning the row Analog or changing its data format or signal
				// type loads the helper's default min and max. An All refresh leaves the user's
				// values alone.
				switch (changeType)
				{
					case InputConfigurationTab.EnumColumnType.ADType:
					case InputConfigurationTab.EnumColumnType.DataType:
					case InputConfigurationTab.EnumColumnType.SignalType:
						{
							PLCTypeDependentFunctionality.Instance.GetConfigurableResolutionForAIOptionalRange(rowIndex, out int lowerBound, out int upperBound, out int minVal, out int maxVal);
							currentRow.Cells["Min"].Value = minVal;
							currentRow.Cells["Max"].Value = maxVal;
							break;
						}
				}
			}
			// Analog rows show the data and status register names the helper reports for the
			// channel.
			PLCTypeDependentFunctionality.Instance.GetSpecialDataRegistersForAnalogInputAddress(rowIndex, out string registerForAIn, out string registerForStatusAIn);
			currentRow.Cells["Data"].Value = registerForAIn;
			currentRow.Cells["Status"].Value = registerForStatusAIn;
		}

		/// <summary>
		/// Runs when a cell editor opens. Combo editors get a SelectedIndexChanged handler, so the
		/// row updates while the user changes the choice. The Min/Max integer editor is limited to
		/// the helper's lower and upper bound for the row. gridViewADInput_CellEndEdit removes each
		/// handler again; the attach and detach must stay paired, or handlers would pile up on a
		/// reused editor.
		/// </summary>
		protected override void gridViewADInput_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (e.Control is DataGridViewComboBoxEditingControl)
			{
				DataGridViewX dataGridViewX = (DataGridViewX)sender;
				switch (dataGridViewX.CurrentCell.OwningColumn.Name)
				{
					case "cmbADTypeColumn":
						cmbADType = (DataGridViewComboBoxEditingControl)(object)e.Control;
						// The row is remembered so CellPainting can judge it by the live combo
						// text before the value is committed.
						cmbADtypeSeletedIndex = dataGridViewX.CurrentCell.OwningRow.Index;
						cmbADType.SelectedIndexChanged += cmbADType_SelectedIndexChanged;
						break;
					case "chkDataType":
						cmbDataType = (DataGridViewComboBoxEditingControl)(object)e.Control;
						cmbDataType.SelectedIndexChanged += cmbDataType_SelectedIndexChanged;
						break;
					case "Type":
						cmbSignalType = (DataGridViewComboBoxEditingControl)(object)e.Control;
						cmbSignalType.SelectedIndexChanged += cmbSignalType_SelectedIndexChanged;
						break;
				}
			}
			else if (e.Control is DataGridViewIntegerInputEditingControl)
			{
				DataGridViewX gridView = (DataGridViewX)sender;
				if (gridView.CurrentCell.OwningColumn.Name == "Min" || gridView.CurrentCell.OwningColumn.Name == "Max")
				{
					PLCTypeDependentFunctionality.Instance.GetConfigurableResolutionForAIOptionalRange(gridView.CurrentRow.Index, out int lowerBound, out int upperBound, out int minVal, out int maxVal);
					integerMinMax = (DataGridViewIntegerInputEditingControl)(object)e.Control;
					((IntegerInput)integerMinMax).MinValue = lowerBound;
					((IntegerInput)integerMinMax).MaxValue = upperBound;
					((NumericInputBase)integerMinMax).ValueChanged += integerMinMax_ValueChanged;
				}
			}
		}

		/// <summary>
		/// Left empty; Min/Max are checked only when the edit ends.
		/// </summary>
		protected override void integerMinMax_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Ends an edit. It detaches whichever combo handler is active, refreshes the row with All
		/// so committed values are kept, and clears the field. A Min/Max edit is clamped against
		/// the other bound: Min 5000 with Max 4000 stores 4000, and Max -5 with Min 0 stores 0.
		/// </summary>
		protected override void gridViewADInput_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (cmbADType != null)
			{
				cmbADType.SelectedIndexChanged -= cmbADType_SelectedIndexChanged;
				DataGridViewRow adTypeRow = gridViewADInput.Rows[gridViewADInput.CurrentRow.Index];
				UpdateAnalogInputCtrl(InputConfigurationTab.EnumColumnType.All, gridViewADInput.CurrentRow.Index, adTypeRow.Cells["cmbADTypeColumn"].FormattedValue.ToString(), adTypeRow.Cells["chkDataType"].FormattedValue.ToString(), adTypeRow.Cells["Type"].FormattedValue.ToString());
				// Clearing these makes CellPainting go back to the stored value for this row.
				cmbADType = null;
				cmbADtypeSeletedIndex = -1;
			}
			if (cmbDataType != null)
			{
				cmbDataType.SelectedIndexChanged -= cmbDataType_SelectedIndexChanged;
				DataGridViewRow dataTypeRow = gridViewADInput.Rows[gridViewADInput.CurrentRow.Index];
				UpdateAnalogInputCtrl(InputConfigurationTab.EnumColumnType.All, gridViewADInput.CurrentRow.Index, dataTypeRow.Cells["cmbADTypeColumn"].FormattedValue.ToString(), dataTypeRow.Cells["chkDataType"].FormattedValue.ToString(), dataTypeRow.Cells["Type"].FormattedValue.ToString());
				cmbDataType = null;
			}
			if (cmbSignalType != null)
			{
				cmbSignalType.SelectedIndexChanged -= cmbSignalType_SelectedIndexChanged;
				DataGridViewRow signalTypeRow = gridViewADInput.Rows[gridViewADInput.CurrentRow.Index];
				UpdateAnalogInputCtrl(InputConfigurationTab.EnumColumnType.All, gridViewADInput.CurrentRow.Index, signalTypeRow.Cells["cmbADTypeColumn"].FormattedValue.ToString(), signalTypeRow.Cells["chkDataType"].FormattedValue.ToString(), signalTypeRow.Cells["Type"].FormattedValue.ToString());
				cmbSignalType = null;
			}
			if (integerMinMax != null)
			{
				DataGridViewCell dataGridViewCell = gridViewADInput[e.ColumnIndex, e.RowIndex];
				if (gridViewADInput["Min", e.RowIndex].Equals(dataGridViewCell))
				{
					int editedMin = ((IntegerInput)integerMinMax).Value;
					int maxValue = int.Parse(gridViewADInput["Max", e.RowIndex].Value.ToString());
					dataGridViewCell.Value = Math.Min(editedMin, maxValue);
				}
				else if (gridViewADInput["Max", e.RowIndex].Equals(dataGridViewCell))
				{
					int minValue = int.Parse(((DataGridViewIntegerInputCell)(object)gridViewADInput["Min", e.RowIndex]).Value.ToString());
					int editedMax = ((IntegerInput)integerMinMax).Value;
					dataGridViewCell.Value = Math.Max(editedMax, minValue);
				}
				((NumericInputBase)integerMinMax).ValueChanged -= integerMinMax_ValueChanged;
				integerMinMax = null;
			}
		}

		/// <summary>
		/// Refreshes with ADType so a switch to Analog resets filter, signal type and data format.
		/// The new type is read from the editor's text because the cell value is not yet committed.
		/// </summary>
		protected virtual void cmbADType_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataGridViewRow dataGridViewRow = gridViewADInput.Rows[gridViewADInput.CurrentRow.Index];
			UpdateAnalogInputCtrl(InputConfigurationTab.EnumColumnType.ADType, gridViewADInput.CurrentRow.Index, cmbADType.Text, dataGridViewRow.Cells["chkDataType"].FormattedValue.ToString(), dataGridViewRow.Cells["Type"].FormattedValue.ToString());
		}

		/// <summary>
		/// Refreshes with DataType, taking the new format from the editor's text, so choosing
		/// Optional range loads the default min and max.
		/// </summary>
		protected override void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataGridViewRow dataGridViewRow = gridViewADInput.Rows[gridViewADInput.CurrentRow.Index];
			UpdateAnalogInputCtrl(InputConfigurationTab.EnumColumnType.DataType, gridViewADInput.CurrentRow.Index, dataGridViewRow.Cells["cmbADTypeColumn"].FormattedValue.ToString(), cmbDataType.Text, dataGridViewRow.Cells["Type"].FormattedValue.ToString());
		}

		/// <summary>
		/// Refreshes with SignalType, taking the new signal from the editor's text, so an
		/// optional-range row reloads its default min and max.
		/// </summary>
		protected virtual void cmbSignalType_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataGridViewRow dataGridViewRow = gridViewADInput.Rows[gridViewADInput.CurrentRow.Index];
			UpdateAnalogInputCtrl(InputConfigurationTab.EnumColumnType.SignalType, gridViewADInput.CurrentRow.Index, dataGridViewRow.Cells["cmbADTypeColumn"].FormattedValue.ToString(), dataGridViewRow.Cells["chkDataType"].FormattedValue.ToString(), cmbSignalType.Text);
		}

		/// <summary>
		/// Paints the cells of Digital rows as blank grey. Header cells, the address and type
		/// columns, and Analog rows paint normally. For the row whose type is being edited, the
		/// live editor text decides; other rows use the stored int value, where 1 means Analog.
		/// </summary>
		protected override void gridViewADInput_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
			{
				return;
			}
			if (cmbADtypeSeletedIndex == e.RowIndex && cmbADType != null)
			{
				if (GetADTypeString(1) == cmbADType.Text)
				{
					return;
				}
			}
			else if (1 == (int)gridViewADInput["cmbADTypeColumn", e.RowIndex].Value)
			{
				return;
			}
			// Background, content and selection parts are removed from the paint parts. After the
			// grey fill only the remaining parts, such as borders, are drawn, the cell text is
			// hidden, and Handled stops the default painting.
			DataGridViewPaintParts paintParts = e.PaintParts & ~(DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.SelectionBackground);
			using (SolidBrush brush = new SolidBrush(DisabledBackColor))
			{
				e.Graphics.FillRectangle(brush, e.CellBounds);
			}
			e.Paint(e.ClipBounds, paintParts);
			e.Handled = true;
		}

		/// <summary>
		/// Handles editors opening in the output grid. The signal-type combo records its current
		/// value as preSignalType and the editing row. The data-format combo gets its handler.
		/// Integer editors are limited to -32768 to 32767, the range short.Parse accepts in
		/// GetData.
		/// </summary>
		protected override void dgvAnalogOutputs_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (e.Control is DataGridViewComboBoxEditingControl)
			{
				DataGridViewX dataGridViewX = (DataGridViewX)sender;
				switch (dataGridViewX.CurrentCell.OwningColumn.Name)
				{
					case "AOSignalType":
						preSignalType = (EnumAOSignalType)dataGridViewX.CurrentCell.Value;
						aoCmbSignalType = (DataGridViewComboBoxEditingControl)(object)e.Control;
						editingAoCmbSignalTypeRowIndex = dataGridViewX.CurrentCell.OwningRow.Index;
						aoCmbSignalType.SelectedIndexChanged += aoCmbSignalType_SelectedIndexChanged;
						break;
					case "AODataType":
						aoCmbDataType = (DataGridViewComboBoxEditingControl)(object)e.Control;
						aoCmbDataType.SelectedIndexChanged += aoCmbDataType_SelectedIndexChanged;
						break;
				}
			}
			else if (e.Control is DataGridViewIntegerInputEditingControl)
			{
				aoIntergerMinMax = (DataGridViewIntegerInputEditingControl)(object)e.Control;
				((IntegerInput)aoIntergerMinMax).MinValue = -32768;
				((IntegerInput)aoIntergerMinMax).MaxValue = 32767;
			}
		}

		/// <summary>
		/// Refreshes the row with SignalType before updating preSignalType, so
		/// UpdateAnalogOutputCtrl still sees the previous signal. Example: changing Unused to 0 to
		/// 10V DC resets the row to Binary data with 0 to 4095.
		/// </summary>
		protected override void aoCmbSignalType_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataGridViewRow currentRow = dgvAnalogOutputs.Rows[dgvAnalogOutputs.CurrentRow.Index];
			UpdateAnalogOutputCtrl(currentRow, InputConfigurationTab.EnumColumnType.SignalType, currentRow.Cells["AODataType"].FormattedValue.ToString(), aoCmbSignalType.Text);
			preSignalType = GetAOSignalDataEnum(aoCmbSignalType.Text);
		}

		/// <summary>
		/// Refreshes the row with the data format taken from the editor's text, so Optional range
		/// unlocks Min/Max at once.
		/// </summary>
		protected override void aoCmbDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataGridViewRow currentRow = dgvAnalogOutputs.Rows[dgvAnalogOutputs.CurrentRow.Index];
			UpdateAnalogOutputCtrl(currentRow, InputConfigurationTab.EnumColumnType.DataType, aoCmbDataType.Text, currentRow.Cells["AOSignalType"].FormattedValue.ToString());
		}

		/// <summary>
		/// Detaches handlers and clears edit state; preSignalType becomes null so it cannot affect
		/// later refreshes. Min/Max edits are clamped against the other bound, as in the input
		/// grid.
		/// </summary>
		protected override void dgvAnalogOutputs_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewRow currentRow = dgvAnalogOutputs.Rows[dgvAnalogOutputs.CurrentRow.Index];
			if (aoCmbSignalType != null)
			{
				aoCmbSignalType.SelectedIndexChanged -= aoCmbSignalType_SelectedIndexChanged;
				aoCmbSignalType = null;
				editingAoCmbSignalTypeRowIndex = -1;
				preSignalType = null;
			}
			if (aoCmbDataType != null)
			{
				aoCmbDataType.SelectedIndexChanged -= aoCmbDataType_SelectedIndexChanged;
				aoCmbDataType = null;
			}
			if (aoIntergerMinMax != null)
			{
				DataGridViewCell dataGridViewCell = dgvAnalogOutputs[e.ColumnIndex, e.RowIndex];
				if (dgvAnalogOutputs["AOMin", e.RowIndex] == dataGridViewCell)
				{
					int maxValue = int.Parse(((DataGridViewIntegerInputCell)(object)dgvAnalogOutputs["AOMax", e.RowIndex]).Value.ToString());
					dataGridViewCell.Value = Math.Min(((IntegerInput)aoIntergerMinMax).Value, maxValue);
				}
				else if (dgvAnalogOutputs["AOMax", e.RowIndex] == dataGridViewCell)
				{
					int minValue = int.Parse(((DataGridViewIntegerInputCell)(object)dgvAnalogOutputs["AOMin", e.RowIndex]).Value.ToString());
					dataGridViewCell.Value = Math.Max(((IntegerInput)aoIntergerMinMax).Value, minValue);
				}
				aoIntergerMinMax = null;
			}
		}

		/// <summary>
		/// Applies locking to one output row. Binary data, or a signal change made while the
		/// previous type was Unused, resets the format to Binary and Min/Max to 0 and 4095. The
		/// format cell is locked while the row is Unused, Min/Max are locked unless Optional range
		/// is selected, and colors follow whether the row is used.
		/// </summary>
		protected virtual void UpdateAnalogOutputCtrl(DataGridViewRow currentRow, EnumColumnType updateColumnType, string selectedDataType, string selectedSignalType)
		{
			DataGridViewCell dataTypeCell = currentRow.Cells["AODataType"];
			DataGridViewCell minCell = currentRow.Cells["AOMin"];
			DataGridViewCell maxCell = currentRow.Cells["AOMax"];
			if (GetAODataTypeEnum(selectedDataType) == EnumAODataType.BinaryData || (updateColumnType == InputConfigurationTab.EnumColumnType.SignalType && preSignalType == EnumAOSignalType.NotUsed))
			{
				dataTypeCell.Value = 0;
				minCell.Value = 0;
				maxCell.Value = 4095;
			}
			// The comparison uses display text, so selectedSignalType must be the localized text
			// of an item. GetAODataTypeEnum likewise throws on text that matches no format.
			bool isUsed = selectedSignalType != GetAOSignalDataString(EnumAOSignalType.NotUsed);
			dataTypeCell.ReadOnly = !isUsed;
			minCell.ReadOnly = (maxCell.ReadOnly = !(GetAODataTypeEnum(selectedDataType) == EnumAODataType.OptionRange));
			minCell.Style.BackColor = (maxCell.Style.BackColor = (isUsed ? EnabledBackColor : DisabledBackColor));
			minCell.Style.ForeColor = (maxCell.Style.ForeColor = (isUsed ? EnabledFontColor : DisabledFontColor));
			// Repainting lets dgvAnalogOutputs_CellPainting grey out or restore the row at once.
			dgvAnalogOutputs.Invalidate();
		}

		private string GetAOSignalDataString(EnumAOSignalType id)
		{
			return GetItemDataString((int)id, aoSignalTypeItems);
		}

		private string GetAODataTypeString(EnumAODataType id)
		{
			return GetItemDataString((int)id, aoDataTypeItems);
		}

		/// <summary>
		/// Throws through GetItemDataValue when the text matches no signal type.
		/// </summary>
		private EnumAOSignalType GetAOSignalDataEnum(string display)
		{
			return (EnumAOSignalType)GetItemDataValue(display, aoSignalTypeItems);
		}

		private EnumAODataType GetAODataTypeEnum(string display)
		{
			return (EnumAODataType)GetItemDataValue(display, aoDataTypeItems);
		}

		/// <summary>
		/// Applies the same blank-grey painting as the input grid to output rows set to Unused. The
		/// address and signal-type columns always paint normally, and the row under edit is judged
		/// by the live combo text.
		/// </summary>
		protected override void dgvAnalogOutputs_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			string name = dgvAnalogOutputs[e.ColumnIndex, e.RowIndex].OwningColumn.Name;
			if (name == "AOAddress" || name == "AOSignalType")
			{
				return;
			}
			if (editingAoCmbSignalTypeRowIndex == e.RowIndex && aoCmbSignalType != null)
			{
				if (aoCmbSignalType.Text != GetAOSignalDataString(EnumAOSignalType.NotUsed))
				{
					return;
				}
			}
			else if ((EnumAOSignalType)(int)dgvAnalogOutputs["AOSignalType", e.RowIndex].Value != EnumAOSignalType.NotUsed)
			{
				return;
			}
			DataGridViewPaintParts paintParts = e.PaintParts & ~(DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.SelectionBackground);
			using (SolidBrush brush = new SolidBrush(DisabledBackColor))
			{
				e.Graphics.FillRectangle(brush, e.CellBounds);
			}
			e.Paint(e.ClipBounds, paintParts);
			e.Handled = true;
		}

		/// <summary>
		/// Loads a settings object into the tab and finishes with UpdateControl, which applies row
		/// locking. listHscParameters must already hold the five buffers from
		/// InitializeSpecialInputs, because CopyTo writes into them.
		/// </summary>
		public bool SetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT2A_Touch objFAS)
		{
			specialInputs[0] = objFAS.SpecialInputGroup1;
			specialInputs[1] = objFAS.SpecialInputGroup2;
			specialInputs[2] = objFAS.SpecialInputGroup3;
			specialInputs[3] = objFAS.SpecialInputGroup4;
			specialInputs[4] = objFAS.SpecialInputGroup5;
			objFAS.ListHSCParametersGroup1.CopyTo(listHscParameters[0], 0);
			objFAS.ListHSCParametersGroup2.CopyTo(listHscParameters[1], 0);
			objFAS.ListHSCParametersGroup3.CopyTo(listHscParameters[2], 0);
			objFAS.ListHSCParametersGroup4.CopyTo(listHscParameters[3], 0);
			objFAS.ListHSCParametersGroup5.CopyTo(listHscParameters[4], 0);
			int filterIndex = 0;
			// Editable filter cells are filled in row-then-column order from InputFilters. GetData
			// reads them back in the same order, so the two loops must stay aligned.
			foreach (DataGridViewRow row in inputFilters.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (!cell.ReadOnly)
					{
						cell.Value = objFAS.InputFilters[filterIndex++].ToString();
					}
				}
			}
			byte[] aiFilters = new byte[4]
			{
				objFAS.FilterForAI0,
				objFAS.FilterForAI1,
				objFAS.FilterForAI2,
				objFAS.FilterForAI3
			};
			// Each Min/Max is read as a 16-bit signed value from the first two bytes of its array.
			short[] aiMins = new short[4]
			{
				BitConverter.ToInt16(objFAS.MinForAI0, 0),
				BitConverter.ToInt16(objFAS.MinForAI1, 0),
				BitConverter.ToInt16(objFAS.MinForAI2, 0),
				BitConverter.ToInt16(objFAS.MinForAI3, 0)
			};
			short[] aiMaxs = new short[4]
			{
				BitConverter.ToInt16(objFAS.MaxForAI0, 0),
				BitConverter.ToInt16(objFAS.MaxForAI1, 0),
				BitConverter.ToInt16(objFAS.MaxForAI2, 0),
				BitConverter.ToInt16(objFAS.MaxForAI3, 0)
			};
			for (int i = 0; i < 4; i++)
			{
				// Signal type 2 marks a channel as Digital. Its other cells keep their current
				// values until UpdateControl resets them to the digital defaults.
				if (objFAS.GetSignalTypeForAIn(i) == 2)
				{
					((DataGridViewComboBoxCell)(object)gridViewADInput["cmbADTypeColumn", i]).Value = 0;
					continue;
				}
				((DataGridViewComboBoxCell)(object)gridViewADInput["cmbADTypeColumn", i]).Value = 1;
				gridViewADInput["AnalogDigitalType", i].Value = aiFilters[i];
				((DataGridViewComboBoxCell)(object)gridViewADInput["Type", i]).Value = objFAS.GetSignalTypeForAIn(i);
				((DataGridViewComboBoxCell)(object)gridViewADInput["chkDataType", i]).Value = objFAS.GetDataTypeForAIn(i);
				gridViewADInput["Min", i].Value = aiMins[i];
				gridViewADInput["Max", i].Value = aiMaxs[i];
			}
			// An interval of 0 means the timer interrupt is off: the checkbox, label and numeric
			// box are disabled and the box shows 10. Any other value enables them and shows that
			// interval.
			short timerInterval = BitConverter.ToInt16(objFAS.TimerInterruptIntervals, 0);
			if (timerInterval == 0)
			{
				CheckBoxX checkBoxX = chkUserTimerInterrupt;
				bool timerEnabled;
				((BaseItem)lblInterval).Enabled = (timerEnabled = (((Control)nudTimerInterval).Enabled = false));
				checkBoxX.Checked = timerEnabled;
				nudTimerInterval.Value = 10;
			}
			else
			{
				CheckBoxX timerCheckBox = chkUserTimerInterrupt;
				bool timerEnabled;
				((BaseItem)lblInterval).Enabled = (timerEnabled = (((Control)nudTimerInterval).Enabled = true));
				timerCheckBox.Checked = timerEnabled;
				nudTimerInterval.Value = timerInterval;
			}
			short[] aqMins = new short[2]
			{
				BitConverter.ToInt16(objFAS.MinForAQ0, 0),
				BitConverter.ToInt16(objFAS.MinForAQ1, 0)
			};
			short[] aqMaxs = new short[2]
			{
				BitConverter.ToInt16(objFAS.MaxForAQ0, 0),
				BitConverter.ToInt16(objFAS.MaxForAQ1, 0)
			};
			// Output rows take signal type, data format and Min/Max from the object; the Min/Max
			// arrays hold entries for rows 0 and 1.
			for (int j = 0; j < dgvAnalogOutputs.RowCount; j++)
			{
				DataGridViewRow dataGridViewRow = dgvAnalogOutputs.Rows[j];
				((DataGridViewComboBoxCell)(object)dataGridViewRow.Cells["AOSignalType"]).Value = objFAS.GetSignalTypeForAQn(j);
				((DataGridViewComboBoxCell)(object)dataGridViewRow.Cells["AODataType"]).Value = objFAS.GetDataTypeForAQn(j);
				dataGridViewRow.Cells["AOMin"].Value = aqMins[j];
				dataGridViewRow.Cells["AOMax"].Value = aqMaxs[j];
			}
			UpdateControl();
			return true;
		}

		/// <summary>
		/// Writes the tab's state into a settings object in the same groups SetData reads:
		/// special-input bytes and buffers, filters, analog input settings, the timer interval and
		/// output settings.
		/// </summary>
		public bool GetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT2A_Touch objFAS)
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
			// The first 14 filter entries default to 3. The editable filter cells then overwrite
			// them in the same row-then-column order SetData reads.
			for (int i = 0; i < 14; i++)
			{
				objFAS.InputFilters[i] = 3;
			}
			int filterIndex = 0;
			foreach (DataGridViewRow row in inputFilters.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (!cell.ReadOnly)
					{
						// byte.Parse throws if a cell holds text outside 0 to 255.
						objFAS.InputFilters[filterIndex++] = byte.Parse(cell.Value.ToString());
					}
				}
			}
			objFAS.FilterForAI0 = byte.Parse(gridViewADInput["AnalogDigitalType", 0].Value.ToString());
			objFAS.FilterForAI1 = byte.Parse(gridViewADInput["AnalogDigitalType", 1].Value.ToString());
			objFAS.FilterForAI2 = byte.Parse(gridViewADInput["AnalogDigitalType", 2].Value.ToString());
			objFAS.FilterForAI3 = byte.Parse(gridViewADInput["AnalogDigitalType", 3].Value.ToString());
			// A Digital row (type value 0) is saved with signal type 2, the value SetData treats
			// as Digital. The data format is saved for every row.
			for (int j = 0; j < 4; j++)
			{
				if ((int)gridViewADInput["cmbADTypeColumn", j].Value == 0)
				{
					objFAS.SetSignalTypeForAIn(j, 2);
				}
				else
				{
					objFAS.SetSignalTypeForAIn(j, Convert.ToByte(((DataGridViewComboBoxCell)(object)gridViewADInput["Type", j]).Value.ToString()));
				}
				objFAS.SetDataTypeForAIn(j, Convert.ToByte(((DataGridViewComboBoxCell)(object)gridViewADInput["chkDataType", j]).Value.ToString()));
			}
			// Min/Max are parsed from cell text and stored as BitConverter.GetBytes of an int;
			// SetData reads back only the first two bytes.
			objFAS.MinForAI0 = BitConverter.GetBytes(int.Parse(gridViewADInput["Min", 0].Value.ToString()));
			objFAS.MinForAI1 = BitConverter.GetBytes(int.Parse(gridViewADInput["Min", 1].Value.ToString()));
			objFAS.MinForAI2 = BitConverter.GetBytes(int.Parse(gridViewADInput["Min", 2].Value.ToString()));
			objFAS.MinForAI3 = BitConverter.GetBytes(int.Parse(gridViewADInput["Min", 3].Value.ToString()));
			objFAS.MaxForAI0 = BitConverter.GetBytes(int.Parse(gridViewADInput["Max", 0].Value.ToString()));
			objFAS.MaxForAI1 = BitConverter.GetBytes(int.Parse(gridViewADInput["Max", 1].Value.ToString()));
			objFAS.MaxForAI2 = BitConverter.GetBytes(int.Parse(gridViewADInput["Max", 2].Value.ToString()));
			objFAS.MaxForAI3 = BitConverter.GetBytes(int.Parse(gridViewADInput["Max", 3].Value.ToString()));
			// An unchecked box stores 0 in the first two bytes, which SetData reads as timer off.
			if (chkUserTimerInterrupt.Checked)
			{
				objFAS.TimerInterruptIntervals = BitConverter.GetBytes(int.Parse(nudTimerInterval.Value.ToString()));
			}
			else
			{
				objFAS.TimerInterruptIntervals[0] = (objFAS.TimerInterruptIntervals[1] = 0);
			}
			// Stores a 16-bit value in the Min array of output 0 or 1; any other address is
			// ignored.
			Action<int, short> setAQMin = delegate (int address, short value)
			{
				byte[] bytes = BitConverter.GetBytes(value);
				switch (address)
				{
					case 0:
						objFAS.MinForAQ0 = bytes;
						break;
					case 1:
						objFAS.MinForAQ1 = bytes;
						break;
				}
			};
			// Same as setAQMin, but for the Max arrays.
			Action<int, short> setAQMax = delegate (int address, short value)
			{
				byte[] bytes = BitConverter.GetBytes(value);
				switch (address)
				{
					case 0:
						objFAS.MaxForAQ0 = bytes;
						break;
					case 1:
						objFAS.MaxForAQ1 = bytes;
						break;
				}
			};
			for (int k = 0; k < dgvAnalogOutputs.RowCount; k++)
			{
				// Unused outputs are saved as signal type 2, Binary data and 0 to 4095, whatever
				// the cells hold. Used outputs save their cell values, with Min/Max parsed as
				// short.
				if ((EnumAOSignalType)(int)dgvAnalogOutputs["AOSignalType", k].Value == EnumAOSignalType.NotUsed)
				{
					objFAS.SetSignalTypeForAQn(k, 2);
					objFAS.SetDataTypeForAQn(k, 0);
					setAQMin(k, 0);
					setAQMax(k, 4095);
					continue;
				}
				int signalType = (int)dgvAnalogOutputs["AOSignalType", k].Value;
				objFAS.SetSignalTypeForAQn(k, (byte)signalType);
				int dataType = (int)dgvAnalogOutputs["AODataType", k].Value;
				objFAS.SetDataTypeForAQn(k, (byte)dataType);
				// short.Parse throws on text outside -32768 to 32767, the range the output integer
				// editor enforces.
				setAQMin(k, short.Parse(dgvAnalogOutputs["AOMin", k].Value.ToString()));
				setAQMax(k, short.Parse(dgvAnalogOutputs["AOMax", k].Value.ToString()));
			}
			return true;
		}

		/// <summary>
		/// Performs no checks and returns true.
		/// </summary>
		public bool ValidateData()
		{
			return true;
		}

		/// <summary>
		/// Column names of the analog/digital grid, matching the literal names used throughout the
		/// class.
		/// </summary>
		protected class ADInputColumns
		{
			public const string DeviceAddress = "AnalogDigitalAddress";

			public const string ADType = "cmbADTypeColumn";

			public const string FilterTimes = "AnalogDigitalType";

			public const string SignalType = "Type";

			public const string DataType = "chkDataType";

			public const string Min = "Min";

			public const string Max = "Max";

			public const string Data = "Data";

			public const string Status = "Status";
		}

		/// <summary>
		/// Immutable pair of localized display text and the int value stored in a combo cell.
		/// </summary>
		protected class ItemData
		{
			public ItemData(string display, int value)
			{
				Display = display;
				Value = value;
			}

			public string Display { get; private set; }

			public int Value { get; private set; }
		}

		/// <summary>
		/// Column names of the DataTables bound to each combo cell.
		/// </summary>
		protected class ColumnName
		{
			public const string Value = "Value";

			public const string Display = "Display";
		}

		/// <summary>
		/// Column names of the analog output grid.
		/// </summary>
		protected struct AOColumns
		{
			public const string Address = "AOAddress";

			public const string SignalType = "AOSignalType";

			public const string DataType = "AODataType";

			public const string Min = "AOMin";

			public const string Max = "AOMax";

			public const string Data = "AOData";

			public const string Status = "AOStatus";
		}

		/// <summary>
		/// Values stored in output data-format cells; GetAODataTypeEnum maps display text to them.
		/// </summary>
		protected enum EnumAODataType
		{
			BinaryData = 0,
			OptionRange = 1
		}

		/// <summary>
		/// Values stored in output signal-type cells. NotUsed (2) is also the value GetData writes
		/// for unused outputs.
		/// </summary>
		protected enum EnumAOSignalType
		{
			Analog0to10VDC = 0,
			Analog4to20mADC = 1,
			NotUsed = 2
		}

		/// <summary>
		/// Tells the update methods which column changed. All marks a full refresh that keeps
		/// stored values, as used by UpdateControl and gridViewADInput_CellEndEdit.
		/// </summary>
		protected enum EnumColumnType
		{
			Address = 0,
			ADType = 1,
			Filter = 2,
			SignalType = 3,
			DataType = 4,
			Min = 5,
			Max = 6,
			Data = 7,
			Status = 8,
			All = 9
		}
	}
}
