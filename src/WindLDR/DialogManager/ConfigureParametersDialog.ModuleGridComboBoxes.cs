/*
 * Fills the one shared settings combo box, cmbSettings, with the choices allowed for a clicked
 * cell and shows it over that cell. The choices depend on the module type, the column and the row.
 * For some columns they also depend on values read back from anstModules for moduleID. Each
 * opening handler first stores the cell in rowNumber/columnNumber, or in
 * thermisterRowNumber/thermisterColumnNumber for grdSlave, and only then fills and places the box.
 * The per-module CellMouseDown/CellKeyDown methods at the end close a visible box when focus
 * leaves its cell or the module's editable region. Most methods come in pairs that differ only in
 * event-args type, so a change to one needs the same change in its twin.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager;

public partial class ConfigureParametersDialog : Form
{
	/// <summary>
	/// Mouse-event opener for J4CN1. Columns not matched by a case fall through with no combo box
	/// shown.
	/// </summary>
	private void SetDRGridComboBoxesForJ4CN1(DataGridViewCellMouseEventArgs e)
	{
		gridColumn gridColumn = (gridColumn)e.ColumnIndex;
		int rowIndex;
		Point location;
		switch (gridColumn)
		{
		case gridColumn.SignalType:
			rowIndex = e.RowIndex;
			// The unsigned cast folds "row >= 0 && row <= 3" into one compare. A negative index
			// such as -1 becomes 4294967295 and fails, so only rows 0 to 3 get a box.
			if ((uint)rowIndex <= 3u)
			{
				// Must be stored before the lookups below, because GetSignalType, GetDataType and
				// the placement all key off rowNumber for this cell.
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				// Ten signal choices, shown in this order. They are localized through
				// xmlResourceManager, so the text follows the current language.
				AddItemsInComboBox(cmbSettings, new string[10]
				{
					xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"),
					xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"),
					xmlResourceManager.GetMLString("IDS_ANST_TYPE_K"),
					xmlResourceManager.GetMLString("IDS_ANST_TYPE_J"),
					xmlResourceManager.GetMLString("IDS_ANST_TYPE_T"),
					xmlResourceManager.GetMLString("IDS_ANST_PT100"),
					xmlResourceManager.GetMLString("IDS_ANST_PT1000"),
					xmlResourceManager.GetMLString("IDS_ANST_NI100"),
					xmlResourceManager.GetMLString("IDS_ANST_NI1000"),
					xmlResourceManager.GetMLString("IDS_ANST_NOT_USED")
				});
				location = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, location);
			}
			break;
		case gridColumn.DataType:
			rowIndex = e.RowIndex;
			if ((uint)rowIndex <= 3u)
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				string[] array;
				// Compares the stored signal type as an integer. Values 0 and 1 get only the two
				// plain data types, and any value of 2 or more also offers Celsius and Fahrenheit.
				if ((int)anstModules.GetSignalType(moduleID, rowNumber) >= 2)
				{
					array = new string[4]
					{
						xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
						xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"),
						xmlResourceManager.GetMLString("IDS_ANST_CELSIUS"),
						xmlResourceManager.GetMLString("IDS_ANST_FAHRENHEIT")
					};
				}
				else
				{
					array = new string[2]
					{
						xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
						xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE")
					};
				}
				AddItemsInComboBox(cmbSettings, array);
				location = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, location);
			}
			break;
		case gridColumn.Scale:
		{
			rowIndex = e.RowIndex;
			// Same 0 to 3 row guard as the other columns, written as an early break.
			if ((uint)rowIndex > 3u)
			{
				break;
			}
			rowNumber = e.RowIndex;
			columnNumber = e.ColumnIndex;
			ValterenAnalogModule.Signal_Type signalType = anstModules.GetSignalType(moduleID, rowNumber);
			ValterenAnalogModule.Data_Type dataType = anstModules.GetDataType(moduleID, rowNumber);
			// Binary and optional-range data have no scale choice, so no box opens for this cell
			// and it stays unchanged.
			if (dataType == ValterenAnalogModule.Data_Type.BINARY_DATA || dataType == ValterenAnalogModule.Data_Type.OPTIONAL_RANGE)
			{
				break;
			}
			string[] items = new string[3]
			{
				xmlResourceManager.GetMLString("IDS_ANST_MAG_x1"),
				xmlResourceManager.GetMLString("IDS_ANST_MAG_x10"),
				xmlResourceManager.GetMLString("IDS_ANST_MAG_x100")
			};
			// The four PT/NI signal types get the x100 magnification option as well. Every other
			// signal type is limited to x1 and x10.
			if (signalType == ValterenAnalogModule.Signal_Type.PT_100 || signalType == ValterenAnalogModule.Signal_Type.PT_1000 || signalType == ValterenAnalogModule.Signal_Type.NI_100 || signalType == ValterenAnalogModule.Signal_Type.NI_1000)
			{
				AddItemsInComboBox(cmbSettings, items);
			}
			else
			{
				AddItemsInComboBox(cmbSettings, new string[2]
				{
					xmlResourceManager.GetMLString("IDS_ANST_MAG_x1"),
					xmlResourceManager.GetMLString("IDS_ANST_MAG_x10")
				});
			}
			location = GetComboBoxLocation(e);
			ShowSettingsComboBox(e, location);
			break;
		}
		// Unlike the other columns, this case has no row-range guard. IsMagnification100 alone
		// decides whether the row gets a box, using the raw e.RowIndex.
		case gridColumn.Min:
			if (anstModules.IsMagnification100(moduleID, e.RowIndex))
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				ValterenAnalogModule.Data_Type dataType2 = anstModules.GetDataType(moduleID, rowNumber);
				// The offered minimums are fixed raw values: -10000 or 0 for Celsius, and -14800
				// or 0 for Fahrenheit.
				if (dataType2 == ValterenAnalogModule.Data_Type.CELSIUS)
				{
					AddItemsInComboBox(cmbSettings, new string[2] { "-10000", "0" });
				}
				else if (dataType2 == ValterenAnalogModule.Data_Type.FAHRENHEIT)
				{
					AddItemsInComboBox(cmbSettings, new string[2] { "-14800", "0" });
				}
				location = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, location);
			}
			break;
		}
	}

	/// <summary>
	/// Keyboard-event twin for J8C1. It has no row check, so every row of the grid can open the
	/// signal-type and data-type boxes.
	/// </summary>
	private void SetDRGridComboBoxesForJ8C1(DataGridViewCellEventArgs e)
	{
		switch ((gridColumn)e.ColumnIndex)
		{
		case gridColumn.SignalType:
		{
			rowNumber = e.RowIndex;
			columnNumber = e.ColumnIndex;
			// Voltage input, current input and "not used". This is the same three-item signal list
			// that K4A1 uses.
			AddItemsInComboBox(cmbSettings, new string[3]
			{
				xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"),
				xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"),
				xmlResourceManager.GetMLString("IDS_ANST_NOT_USED")
			});
			Point comboBoxLocation2 = GetComboBoxLocation(e);
			ShowSettingsComboBox(e, comboBoxLocation2);
			break;
		}
		case gridColumn.DataType:
		{
			rowNumber = e.RowIndex;
			columnNumber = e.ColumnIndex;
			AddItemsInComboBox(cmbSettings, new string[2]
			{
				xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
				xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE")
			});
			Point comboBoxLocation = GetComboBoxLocation(e);
			ShowSettingsComboBox(e, comboBoxLocation);
			break;
		}
		}
	}

	/// <summary>
	/// Mouse-event twin of the J8C1 handler above. The two bodies must be kept identical.
	/// </summary>
	private void SetDRGridComboBoxesForJ8C1(DataGridViewCellMouseEventArgs e)
	{
		switch ((gridColumn)e.ColumnIndex)
		{
		case gridColumn.SignalType:
		{
			rowNumber = e.RowIndex;
			columnNumber = e.ColumnIndex;
			AddItemsInComboBox(cmbSettings, new string[3]
			{
				xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"),
				xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"),
				xmlResourceManager.GetMLString("IDS_ANST_NOT_USED")
			});
			Point comboBoxLocation2 = GetComboBoxLocation(e);
			ShowSettingsComboBox(e, comboBoxLocation2);
			break;
		}
		case gridColumn.DataType:
		{
			rowNumber = e.RowIndex;
			columnNumber = e.ColumnIndex;
			AddItemsInComboBox(cmbSettings, new string[2]
			{
				xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
				xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE")
			});
			Point comboBoxLocation = GetComboBoxLocation(e);
			ShowSettingsComboBox(e, comboBoxLocation);
			break;
		}
		}
	}

	/// <summary>
	/// Keyboard-event opener for J8AT1. Only the data-type and scale columns react, on any row.
	/// </summary>
	private void SetDRGridComboBoxesForJ8AT1(DataGridViewCellEventArgs e)
	{
		gridColumn gridColumn = (gridColumn)e.ColumnIndex;
		switch (gridColumn)
		{
		case gridColumn.DataType:
		{
			rowNumber = e.RowIndex;
			columnNumber = e.ColumnIndex;
			// Two-step lookup: row to thermistor ID, then thermistor ID to type. Only TYPE_A
			// thermistors get Celsius and Fahrenheit, giving 6 items instead of 4.
			string[] items = ((anstModules.GetThermistorType(moduleID, anstModules.GetThermistorID(moduleID, rowNumber)) != ValterenAnalogModule.Thermistor_Type.TYPE_A) ? new string[4]
			{
				xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
				xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"),
				xmlResourceManager.GetMLString("IDS_ANST_RESISTANCE"),
				xmlResourceManager.GetMLString("IDS_ANST_NOT_USED")
			} : new string[6]
			{
				xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
				xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"),
				xmlResourceManager.GetMLString("IDS_ANST_CELSIUS"),
				xmlResourceManager.GetMLString("IDS_ANST_FAHRENHEIT"),
				xmlResourceManager.GetMLString("IDS_ANST_RESISTANCE"),
				xmlResourceManager.GetMLString("IDS_ANST_NOT_USED")
			});
			AddItemsInComboBox(cmbSettings, items);
			Point comboBoxLocation = GetComboBoxLocation(e);
			ShowSettingsComboBox(e, comboBoxLocation);
			break;
		}
		case gridColumn.Scale:
		{
			rowNumber = e.RowIndex;
			columnNumber = e.ColumnIndex;
			ValterenAnalogModule.Data_Type dataType = anstModules.GetDataType(moduleID, rowNumber);
			// Scale is offered only for temperature readings, as x1 or x10. For any other data
			// type no box opens.
			if (dataType == ValterenAnalogModule.Data_Type.CELSIUS || dataType == ValterenAnalogModule.Data_Type.FAHRENHEIT)
			{
				string[] items2 = new string[2]
				{
					xmlResourceManager.GetMLString("IDS_ANST_MAG_x1"),
					xmlResourceManager.GetMLString("IDS_ANST_MAG_x10")
				};
				AddItemsInComboBox(cmbSettings, items2);
				Point comboBoxLocation2 = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, comboBoxLocation2);
			}
			break;
		}
		}
	}

	/// <summary>
	/// Mouse-event twin of the J8AT1 handler above, with the same lists and conditions.
	/// </summary>
	private void SetDRGridComboBoxesForJ8AT1(DataGridViewCellMouseEventArgs e)
	{
		gridColumn gridColumn = (gridColumn)e.ColumnIndex;
		switch (gridColumn)
		{
		case gridColumn.DataType:
		{
			rowNumber = e.RowIndex;
			columnNumber = e.ColumnIndex;
			string[] items = ((anstModules.GetThermistorType(moduleID, anstModules.GetThermistorID(moduleID, rowNumber)) != ValterenAnalogModule.Thermistor_Type.TYPE_A) ? new string[4]
			{
				xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
				xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"),
				xmlResourceManager.GetMLString("IDS_ANST_RESISTANCE"),
				xmlResourceManager.GetMLString("IDS_ANST_NOT_USED")
			} : new string[6]
			{
				xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
				xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE"),
				xmlResourceManager.GetMLString("IDS_ANST_CELSIUS"),
				xmlResourceManager.GetMLString("IDS_ANST_FAHRENHEIT"),
				xmlResourceManager.GetMLString("IDS_ANST_RESISTANCE"),
				xmlResourceManager.GetMLString("IDS_ANST_NOT_USED")
			});
			AddItemsInComboBox(cmbSettings, items);
			Point comboBoxLocation = GetComboBoxLocation(e);
			ShowSettingsComboBox(e, comboBoxLocation);
			break;
		}
		case gridColumn.Scale:
		{
			rowNumber = e.RowIndex;
			columnNumber = e.ColumnIndex;
			ValterenAnalogModule.Data_Type dataType = anstModules.GetDataType(moduleID, rowNumber);
			if (dataType == ValterenAnalogModule.Data_Type.CELSIUS || dataType == ValterenAnalogModule.Data_Type.FAHRENHEIT)
			{
				string[] items2 = new string[2]
				{
					xmlResourceManager.GetMLString("IDS_ANST_MAG_x1"),
					xmlResourceManager.GetMLString("IDS_ANST_MAG_x10")
				};
				AddItemsInComboBox(cmbSettings, items2);
				Point comboBoxLocation2 = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, comboBoxLocation2);
			}
			break;
		}
		}
	}

	/// <summary>
	/// Opener for grdSlave, where only column 1 takes a combo box. It writes the thermister*
	/// fields, so the main grid's rowNumber/columnNumber are left intact.
	/// </summary>
	private void SetSlaveGridComboBoxesForJ8AT1(DataGridViewCellEventArgs e)
	{
		if (e.ColumnIndex == 1)
		{
			thermisterRowNumber = e.RowIndex;
			thermisterColumnNumber = e.ColumnIndex;
			// The list is built directly here, without AddItemsInComboBox. Its two literal entries
			// are not localized.
			cmbSettings.Items.Clear();
			object[] items = new string[2] { "NTC", "PTC" };
			cmbSettings.Items.AddRange(items);
			// The slave row index is passed straight in as the thermistor key. The type's integer
			// value becomes the selected index, so it must be 0 (NTC) or 1 (PTC), because
			// ComboBox.SelectedIndex throws ArgumentOutOfRangeException for values outside -1 to
			// Count-1.
			cmbSettings.SelectedIndex = (int)anstModules.GetThermistorType(moduleID, thermisterRowNumber);
			// Passing grdSlave makes the position and display use the slave grid instead of the
			// default grid.
			Point comboBoxLocation = GetComboBoxLocation(e, grdSlave);
			ShowSettingsComboBox(e, comboBoxLocation, grdSlave);
		}
	}

	/// <summary>
	/// Mouse-event twin of the grdSlave opener above.
	/// </summary>
	private void SetSlaveGridComboBoxesForJ8AT1(DataGridViewCellMouseEventArgs e)
	{
		if (e.ColumnIndex == 1)
		{
			thermisterRowNumber = e.RowIndex;
			thermisterColumnNumber = e.ColumnIndex;
			cmbSettings.Items.Clear();
			object[] items = new string[2] { "NTC", "PTC" };
			cmbSettings.Items.AddRange(items);
			cmbSettings.SelectedIndex = (int)anstModules.GetThermistorType(moduleID, thermisterRowNumber);
			Point comboBoxLocation = GetComboBoxLocation(e, grdSlave);
			ShowSettingsComboBox(e, comboBoxLocation, grdSlave);
		}
	}

	/// <summary>
	/// Keyboard-event opener for K1A1. Only row 2 is editable, in both the signal-type and
	/// data-type columns.
	/// </summary>
	private void SetDRGridComboBoxesForK1A1(DataGridViewCellEventArgs e)
	{
		gridColumn gridColumn = (gridColumn)e.ColumnIndex;
		switch (gridColumn)
		{
		case gridColumn.SignalType:
		{
			if (e.RowIndex != 2)
			{
				break;
			}
			rowNumber = e.RowIndex;
			columnNumber = e.ColumnIndex;
			// This module offers only voltage and current input, with no "not used" entry.
			AddItemsInComboBox(cmbSettings, new string[2]
			{
				xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"),
				xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT")
			});
			Point comboBoxLocation2 = GetComboBoxLocation(e);
			ShowSettingsComboBox(e, comboBoxLocation2);
			break;
		}
		case gridColumn.DataType:
			if (e.RowIndex == 2)
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				AddItemsInComboBox(cmbSettings, new string[2]
				{
					xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE")
				});
				Point comboBoxLocation = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, comboBoxLocation);
			}
			break;
		}
	}

	/// <summary>
	/// Mouse-event twin of the K1A1 handler, with the same row 2 restriction.
	/// </summary>
	private void SetDRGridComboBoxesForK1A1(DataGridViewCellMouseEventArgs e)
	{
		gridColumn gridColumn = (gridColumn)e.ColumnIndex;
		switch (gridColumn)
		{
		case gridColumn.SignalType:
		{
			if (e.RowIndex != 2)
			{
				break;
			}
			rowNumber = e.RowIndex;
			columnNumber = e.ColumnIndex;
			AddItemsInComboBox(cmbSettings, new string[2]
			{
				xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"),
				xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT")
			});
			Point comboBoxLocation2 = GetComboBoxLocation(e);
			ShowSettingsComboBox(e, comboBoxLocation2);
			break;
		}
		case gridColumn.DataType:
			if (e.RowIndex == 2)
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				AddItemsInComboBox(cmbSettings, new string[2]
				{
					xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE")
				});
				Point comboBoxLocation = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, comboBoxLocation);
			}
			break;
		}
	}

	/// <summary>
	/// Keyboard-event opener for K2C1. The unsigned compare limits both columns to rows 0 and 1, so
	/// -1 and anything from 2 up are ignored.
	/// </summary>
	private void SetDRGridComboBoxesForK2C1(DataGridViewCellEventArgs e)
	{
		gridColumn gridColumn = (gridColumn)e.ColumnIndex;
		int rowIndex;
		Point location;
		switch (gridColumn)
		{
		case gridColumn.SignalType:
			rowIndex = e.RowIndex;
			if ((uint)rowIndex <= 1u)
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				// The first entry uses the IDS_ANST_VOLTAGE_OUTPUT resource key, where the other
				// modules use IDS_ANST_VOLTAGE_INPUT.
				AddItemsInComboBox(cmbSettings, new string[3]
				{
					xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_OUTPUT"),
					xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"),
					xmlResourceManager.GetMLString("IDS_ANST_NOT_USED")
				});
				location = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, location);
			}
			break;
		case gridColumn.DataType:
			rowIndex = e.RowIndex;
			if ((uint)rowIndex <= 1u)
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				AddItemsInComboBox(cmbSettings, new string[2]
				{
					xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE")
				});
				location = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, location);
			}
			break;
		}
	}

	/// <summary>
	/// Keyboard-event opener for K4A1. Both columns accept rows 0 to 3 through the same
	/// unsigned-cast guard used for J4CN1.
	/// </summary>
	private void SetDRGridComboBoxesForK4A1(DataGridViewCellEventArgs e)
	{
		gridColumn gridColumn = (gridColumn)e.ColumnIndex;
		int rowIndex;
		Point location;
		switch (gridColumn)
		{
		case gridColumn.SignalType:
			rowIndex = e.RowIndex;
			if ((uint)rowIndex <= 3u)
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				AddItemsInComboBox(cmbSettings, new string[3]
				{
					xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"),
					xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"),
					xmlResourceManager.GetMLString("IDS_ANST_NOT_USED")
				});
				location = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, location);
			}
			break;
		case gridColumn.DataType:
			rowIndex = e.RowIndex;
			if ((uint)rowIndex <= 3u)
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				AddItemsInComboBox(cmbSettings, new string[2]
				{
					xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE")
				});
				location = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, location);
			}
			break;
		}
	}

	/// <summary>
	/// Mouse-event twin of the K2C1 handler, limited to rows 0 and 1.
	/// </summary>
	private void SetDRGridComboBoxesForK2C1(DataGridViewCellMouseEventArgs e)
	{
		gridColumn gridColumn = (gridColumn)e.ColumnIndex;
		int rowIndex;
		Point location;
		switch (gridColumn)
		{
		case gridColumn.SignalType:
			rowIndex = e.RowIndex;
			if ((uint)rowIndex <= 1u)
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				AddItemsInComboBox(cmbSettings, new string[3]
				{
					xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_OUTPUT"),
					xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"),
					xmlResourceManager.GetMLString("IDS_ANST_NOT_USED")
				});
				location = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, location);
			}
			break;
		case gridColumn.DataType:
			rowIndex = e.RowIndex;
			if ((uint)rowIndex <= 1u)
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				AddItemsInComboBox(cmbSettings, new string[2]
				{
					xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE")
				});
				location = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, location);
			}
			break;
		}
	}

	/// <summary>
	/// Mouse-event twin of the K4A1 handler, limited to rows 0 to 3.
	/// </summary>
	private void SetDRGridComboBoxesForK4A1(DataGridViewCellMouseEventArgs e)
	{
		gridColumn gridColumn = (gridColumn)e.ColumnIndex;
		int rowIndex;
		Point location;
		switch (gridColumn)
		{
		case gridColumn.SignalType:
			rowIndex = e.RowIndex;
			if ((uint)rowIndex <= 3u)
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				AddItemsInComboBox(cmbSettings, new string[3]
				{
					xmlResourceManager.GetMLString("IDS_ANST_VOLTAGE_INPUT"),
					xmlResourceManager.GetMLString("IDS_ANST_CURRENT_INPUT"),
					xmlResourceManager.GetMLString("IDS_ANST_NOT_USED")
				});
				location = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, location);
			}
			break;
		case gridColumn.DataType:
			rowIndex = e.RowIndex;
			if ((uint)rowIndex <= 3u)
			{
				rowNumber = e.RowIndex;
				columnNumber = e.ColumnIndex;
				AddItemsInComboBox(cmbSettings, new string[2]
				{
					xmlResourceManager.GetMLString("IDS_ANST_12BIT"),
					xmlResourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE")
				});
				location = GetComboBoxLocation(e);
				ShowSettingsComboBox(e, location);
			}
			break;
		}
	}

	/// <summary>
	/// Closes the box when the user clicks away from the cell it edits, and does nothing when the
	/// box is hidden. The editable region here is columns 2 and 3, rows 0 to 2.
	/// </summary>
	private void L03A1_CellMouseDown(DataGridViewCellMouseEventArgs e)
	{
		if (cmbSettings.Visible)
		{
			// The single & evaluates both bool operands, but the result equals &&. Inside the
			// region, the box closes only if it sits elsewhere: with the box over column 2 row 0,
			// clicking column 3 row 0 gives a different location and hides it, while clicking the
			// same cell keeps it open.
			if ((e.ColumnIndex == 2 || e.ColumnIndex == 3) & (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2))
			{
				if (GetComboBoxLocation(e) != cmbSettings.Location)
				{
					HideSettingsComboBox();
				}
			}
			else
			{
				// Any cell outside the editable region always closes the box.
				HideSettingsComboBox();
			}
		}
	}

	/// <summary>
	/// Keyboard counterpart of the L03A1 check, with the same region and rules.
	/// </summary>
	private void L03A1_CellKeyDown(DataGridViewCellEventArgs e)
	{
		if (cmbSettings.Visible)
		{
			if ((e.ColumnIndex == 2 || e.ColumnIndex == 3) & (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2))
			{
				if (GetComboBoxLocation(e) != cmbSettings.Location)
				{
					HideSettingsComboBox();
				}
			}
			else
			{
				HideSettingsComboBox();
			}
		}
	}

	/// <summary>
	/// Same region as L03A1: columns 2 and 3, rows 0 to 2.
	/// </summary>
	private void L03AP1_CellMouseDown(DataGridViewCellMouseEventArgs e)
	{
		if (cmbSettings.Visible)
		{
			if ((e.ColumnIndex == 2 || e.ColumnIndex == 3) & (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2))
			{
				if (GetComboBoxLocation(e) != cmbSettings.Location)
				{
					HideSettingsComboBox();
				}
			}
			else
			{
				HideSettingsComboBox();
			}
		}
	}

	/// <summary>
	/// Keyboard counterpart of the L03AP1 check.
	/// </summary>
	private void L03AP1_CellKeyDown(DataGridViewCellEventArgs e)
	{
		if (cmbSettings.Visible)
		{
			if ((e.ColumnIndex == 2 || e.ColumnIndex == 3) & (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2))
			{
				if (GetComboBoxLocation(e) != cmbSettings.Location)
				{
					HideSettingsComboBox();
				}
			}
			else
			{
				HideSettingsComboBox();
			}
		}
	}

	/// <summary>
	/// Editable region is columns 2 and 3, rows 0 and 1 only. A row-2 cell closes the box.
	/// </summary>
	private void J2A1_CellMouseDown(DataGridViewCellMouseEventArgs e)
	{
		if (cmbSettings.Visible)
		{
			if ((e.ColumnIndex == 2 || e.ColumnIndex == 3) & (e.RowIndex == 0 || e.RowIndex == 1))
			{
				if (GetComboBoxLocation(e) != cmbSettings.Location)
				{
					HideSettingsComboBox();
				}
			}
			else
			{
				HideSettingsComboBox();
			}
		}
	}

	/// <summary>
	/// Keyboard counterpart of the J2A1 check.
	/// </summary>
	private void J2A1_CellKeyDown(DataGridViewCellEventArgs e)
	{
		if (cmbSettings.Visible)
		{
			if ((e.ColumnIndex == 2 || e.ColumnIndex == 3) & (e.RowIndex == 0 || e.RowIndex == 1))
			{
				if (GetComboBoxLocation(e) != cmbSettings.Location)
				{
					HideSettingsComboBox();
				}
			}
			else
			{
				HideSettingsComboBox();
			}
		}
	}

	/// <summary>
	/// Region is columns 2 through 5 and rows 0 to 3. These are the rows the J4CN1 openers accept,
	/// though its Min column opener itself checks no row range.
	/// </summary>
	private void J4CN1_CellMouseDown(DataGridViewCellMouseEventArgs e)
	{
		if (cmbSettings.Visible)
		{
			if ((e.ColumnIndex >= 2 && e.ColumnIndex <= 5) & (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3))
			{
				if (GetComboBoxLocation(e) != cmbSettings.Location)
				{
					HideSettingsComboBox();
				}
			}
			else
			{
				HideSettingsComboBox();
			}
		}
	}

	/// <summary>
	/// Keyboard counterpart of the J4CN1 check.
	/// </summary>
	private void J4CN1_CellKeyDown(DataGridViewCellEventArgs e)
	{
		if (cmbSettings.Visible)
		{
			if ((e.ColumnIndex >= 2 && e.ColumnIndex <= 5) & (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3))
			{
				if (GetComboBoxLocation(e) != cmbSettings.Location)
				{
					HideSettingsComboBox();
				}
			}
			else
			{
				HideSettingsComboBox();
			}
		}
	}

	/// <summary>
	/// Only the column is tested, matching the J8C1 openers that accept every row. Any other column
	/// closes the box.
	/// </summary>
	private void J8C1_CellMouseDown(DataGridViewCellMouseEventArgs e)
	{
		if (cmbSettings.Visible)
		{
			if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
			{
				if (GetComboBoxLocation(e) != cmbSettings.Location)
				{
					HideSettingsComboBox();
				}
			}
			else
			{
				HideSettingsComboBox();
			}
		}
	}

	/// <summary>
	/// Keyboard counterpart of the J8C1 check.
	/// </summary>
	private void J8C1_CellKeyDown(DataGridViewCellEventArgs e)
	{
		if (cmbSettings.Visible)
		{
			if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
			{
				if (GetComboBoxLocation(e) != cmbSettings.Location)
				{
					HideSettingsComboBox();
				}
			}
			else
			{
				HideSettingsComboBox();
			}
		}
	}
}
