/*
 * Fills the combo-box editors in the function table grid with the signal-type and sampling-time
 * choices that fit each analog module type. The signal-type list depends on the module type
 * string, and for one module also on the row. The sampling-time list depends on the module type
 * and on the signal-type text already held in column 3 of the same row, so that cell must hold a
 * value before the sampling-time editor is filled. Each fill method puts a CustomComboBox editor
 * on the target cell and passes its item array through EditorParams. It then reads the built edit
 * control back to set the default value and the drop-down height.
 */
#region Using Directives
using System;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.Globals.ResourceManagement;
#endregion

namespace WindLDR.DialogManager
{
	public partial class FC6AAnalogModuleConfigurationDialog : Form
	{
		#region Methods
		/// <summary>
		/// Builds the signal-type choices from localized strings, each fetched by key with an
		/// English fallback text. Every list ends with "Unused". The first entry becomes the cell's
		/// value, so calling this replaces any earlier selection in that cell.
		/// </summary>
		private void AddItemsToSignalTypeComboBox(string type, int row, int cell)
		{
			String[] customItems = new String[2];
			// Several module names share one list. This matters for sampling time, which compares
			// the row's signal text against these same localized strings.
			switch (type)
			{
				case "FC6A-J2C1":
				case "FC6A-K2A1":
				case "FC6A-J4A1":
				case "FC6A-K4A1":
				case "FC6A-L06A1":
					// Voltage and current ranges only: five entries including "Unused".
					customItems = new String[] { 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC"), 
						this.xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")
					};
					break;
				case "FC6A-J8A1":
					// Same as the basic list plus the two expansion current ranges, giving seven
					// entries.
					customItems = new String[] { 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC"), 
						this.xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"), 
						this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_0", "Expansion 0 to 20mA DC"), 
						this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_CURRENT_1", "Expansion 4 to 20mA DC"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")
					};
					break;
				case "FC6A-J4CN1":
					// Voltage and current ranges, thermocouple types K through C, and the Pt/Ni
					// resistance types, giving eighteen entries.
					customItems = new String[] { 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC"), 
						this.xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")
					};
					break;
				case "FC6A-J8CU1":
					// No voltage or current ranges here: thermocouple types, the thermistor and
					// ohm-meter entries, then "Unused", giving fourteen entries.
					customItems = new String[] { 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"),
						this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor"),
						this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor"),
						this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)"),
						this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter"),
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")
					};
					break;
				case "FC6A-L03CN1":
					// Row 2 of this module gets only the five voltage and current entries, while
					// every other row gets the full eighteen-entry list.
					if (row == 2)
					{
						customItems = new String[] { 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC"), 
							this.xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")
						};
					}
					else
					{
						customItems = new String[] { 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC"), 
							this.xmlResourceManager.GetMLString("FC6A_SIGNALTYPE_0", "-10 to +10V DC"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000"), 
							this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")
						};
					}					
					break;
				case "FC6A-J4CH1Y":
					// Thermocouple types K through C plus "Unused", ten entries.
					customItems = new String[] { 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"), 
						this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused")
					};
					break;
			}
			// The editor type is set before EditorParams, and EditControl is read only afterwards,
			// so the control that is read holds the new items.
			GridCell cell1 = ((GridRow)functionTableGrid.Rows[row]).Cells[cell];
			cell1.EditorType = typeof(CustomComboBox);
			((GridRow)functionTableGrid.Rows[row]).Cells[cell].EditorParams = new object[] { customItems };
			CustomComboBox editorControl = (CustomComboBox)cell1.EditControl;
			((GridRow)functionTableGrid.Rows[row]).Cells[cell].Value = editorControl.Items[0];
			// The drop-down height matches the list length, for example 18 for FC6A-J4CN1, so the
			// whole list shows at once.
			editorControl.MaxDropDownItems = customItems.Length;
		}

		/// <summary>
		/// Rebuilds the sampling-time choices for one row. The cell's current text is captured
		/// first, so it can be kept if the new list still offers it.
		/// </summary>
		private void AddItemsToSamplingTimeComboBox(string type, int row, int cell)
		{
			// Column 3 is read as the row's signal type. Calling ToString on a null cell value
			// throws, so this depends on that cell being filled first.
			string signalType = ((GridRow)functionTableGrid.Rows[row]).Cells[3].Value.ToString();
			string value = string.Empty;
			// A null cell leaves value empty, which matches none of the listed items, so the else
			// branch at the end handles it.
			if (((GridRow)functionTableGrid.Rows[row]).Cells[cell].Value != null)
			{
				value = ((GridRow)functionTableGrid.Rows[row]).Cells[cell].Value.ToString();
			}
			String[] customItems = new String[] { };
			switch (type)
			{
				case "FC6A-J2C1":
					customItems = new String[] { "1ms" };
					break;
				case "FC6A-J4A1":
				case "FC6A-J8A1":
					customItems = new String[] { "1ms", "10ms" };
					break;
				case "FC6A-J4CN1":
				case "FC6A-L03CN1":
					customItems = new String[] { "10ms", "100ms" };
					// Any thermocouple, resistance, thermistor or ohm-meter signal replaces the
					// 10ms/100ms pair with the single choice "104ms". The match is on exact
					// localized text.
					if (signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000") ||
						signalType == this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor") ||
						signalType == this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor") ||
						signalType == this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)") ||
						signalType == this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter"))
					{
						customItems = new String[] { "104ms" };
					}
					break;
				case "FC6A-J4CH1Y":
					// This module offers 30ms and 120ms whatever its signal type.
					customItems = new String[] { "30ms", "120ms" };
					break;
				case "FC6A-J8CU1":
					// Same temperature and resistance test as above. Voltage and current signals
					// on this module get 1ms/100ms instead.
					if (signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100") ||
						signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000") ||
						signalType == this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_NTC_THERMISTOR_0", "NTC Thermistor") ||
						signalType == this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor") ||
						signalType == this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_1", "PTC Thermistor (Threshold)") ||
						signalType == this.xmlResourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter"))
					{
						customItems = new String[] { "104ms" };
					}
					else
					{
						customItems = new String[] { "1ms", "100ms" };
					}
					break;
				case "FC6A-K2A1":
				case "FC6A-K4A1":
					// These output modules get an empty list. The cell value then becomes null and
					// the drop-down height falls back to 1.
					customItems = new String[] { };
					break;
				default:
					// Any module type not listed gets 1ms/10ms.
					customItems = new String[] { "1ms", "10ms" };
					break;
			}
			GridCell cell1 = ((GridRow)functionTableGrid.Rows[row]).Cells[cell];
			// Clearing the editor type means the next line is a change from null, not a repeat of
			// the same type, when the cell already used CustomComboBox.
			cell1.EditorType = null;
			cell1.EditorType = typeof(CustomComboBox);
			((GridRow)functionTableGrid.Rows[row]).Cells[cell].EditorParams = new object[] { customItems };
			CustomComboBox editorControl = (CustomComboBox)cell1.EditControl;
			((GridRow)functionTableGrid.Rows[row]).Cells[cell].Value = (editorControl.Items.Count > 0 ? editorControl.Items[0] : null);
			// Math.Max keeps the height at least 1, for example for the empty list of FC6A-K2A1.
			editorControl.MaxDropDownItems = Math.Max(1, customItems.Length);
			// A previous value still offered is put back, overriding the first-item default. For
			// example, FC6A-J4CN1 with "100ms" and a voltage signal keeps "100ms".
			if (editorControl.Items.Contains(value))
			{
				// The interim assignment inside this block is always overwritten by the restore
				// that follows it.
				if (type == "FC6A-J4CN1" || type == "FC6A-L03CN1" || type == "FC6A-J4CH1Y") //FC6A-J4CN1 & FC6A-L03CN1 & FC6A-J4CH1Y
				{
					if (((GridRow)functionTableGrid.Rows[row]).Cells[cell].Value == null)
					{
						((GridRow)functionTableGrid.Rows[row]).Cells[cell].Value = customItems[1];
						editorControl.SelectedItem = customItems[1];
					}
				}
				((GridRow)functionTableGrid.Rows[row]).Cells[cell].Value = value;
				editorControl.SelectedItem = value;
			}
			else
			{
				// For these three modules, a value no longer offered becomes the second item when
				// there are two, otherwise the first. For example, FC6A-J4CH1Y gives "120ms", and
				// FC6A-J4CN1 switched to Type K gives "104ms". Other modules keep the first-item
				// default.
				if (type == "FC6A-J4CN1" || type == "FC6A-L03CN1" || type == "FC6A-J4CH1Y")
				{
					((GridRow)functionTableGrid.Rows[row]).Cells[cell].Value = (customItems.Count() > 1 ? customItems[1] : customItems[0]);
					editorControl.SelectedItem = (customItems.Count() > 1 ? customItems[1] : customItems[0]);
				}
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Closes the dialog without applying anything.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The result is set before Close so a caller of ShowDialog receives Cancel.
			this.DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion
	}
}
