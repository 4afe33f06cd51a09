using System;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The controls the PID monitors' designer halves place: labels, buttons, value inputs and the
    /// monitor table.
    /// </summary>
    internal static class PIDMonitorLayout
    {
        /// <summary>
        /// Rows of a monitor table: 30 registers of S1 and 20 more (S1 alarms and S3 relays).
        /// </summary>
        internal const int TableRowCount = 50;

        /// <summary>
        /// A label at the given place of its parent.
        /// </summary>
        internal static DevComponents.DotNetBar.LabelX NewLabel(Control parent, string name, string text, int x, int y, int width)
        {
            DevComponents.DotNetBar.LabelX label = new DevComponents.DotNetBar.LabelX() { Name = name, Text = text };
            label.SetBounds(x, y, width, 22);
            parent.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// A button at the given column of its parent's first line, clicked into the given handler.
        /// </summary>
        internal static DevComponents.DotNetBar.ButtonX NewButton(Control parent, string name, string text, int x, EventHandler click)
        {
            DevComponents.DotNetBar.ButtonX button = new DevComponents.DotNetBar.ButtonX() { Name = name, Text = text };
            button.SetBounds(x, 0, 50, 24);
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// A value input at the given place, its leave (and value change) handled by the monitor.
        /// </summary>
        internal static DevComponents.Editors.DoubleInput NewInput(Control parent, string name, int x, int y, EventHandler leave, EventHandler valueChanged)
        {
            DevComponents.Editors.DoubleInput input = new DevComponents.Editors.DoubleInput() { Name = name };
            input.SetBounds(x, y, 80, 22);
            input.Leave += leave;
            if (valueChanged != null)
            {
                input.ValueChanged += valueChanged;
            }
            parent.Controls.Add(input);
            return input;
        }

        /// <summary>
        /// A monitor table of five columns and 50 rows (the PIDA table's 30 + 20; the PIDD table
        /// uses the first 46), each row numbered in its first cell; the rows given take whole
        /// numbers in their Setting cell.
        /// </summary>
        internal static DevComponents.DotNetBar.SuperGrid.SuperGridControl NewTable(string name, params int[] integerSettingRows)
        {
            DevComponents.DotNetBar.SuperGrid.SuperGridControl table = new DevComponents.DotNetBar.SuperGrid.SuperGridControl() { Name = name, Dock = DockStyle.Fill };
            foreach (string column in new[] { "No", "Function", "Setting", "Current Value", "Device Address" })
            {
                table.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn(column));
            }
            // Setting: a numeric editor shown as a double input; Current Value: an integer input.
            table.PrimaryGrid.Columns[2].EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            table.PrimaryGrid.Columns[2].RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            table.PrimaryGrid.Columns[3].EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl);
            for (int row = 0; row < TableRowCount; row++)
            {
                table.PrimaryGrid.Rows.Add(new DevComponents.DotNetBar.SuperGrid.GridRow(row + 1, null, null, null, null));
            }
            foreach (int row in integerSettingRows)
            {
                DevComponents.DotNetBar.SuperGrid.GridCell cell = ((DevComponents.DotNetBar.SuperGrid.GridRow)table.PrimaryGrid.Rows[row]).Cells[2];
                cell.EditorType = cell.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl);
            }
            return table;
        }
    }
}
