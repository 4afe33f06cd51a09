using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Writes the rows of a grid to a CSV file and reads a CSV file back into a table, each
    /// through a file dialog.
    /// </summary>
    public static class CSVFileHandler
    {
        private const string Filter = "CSV (*.csv)|*.csv";

        /// <summary>
        /// Asks for a file and writes the grid to it: a header line of the column titles, then one
        /// line a row.
        /// </summary>
        /// <param name="grid">grid whose rows are written</param>
        /// <param name="fileType">kind of data, which names the file offered</param>
        public static void ExportData(DataGridView grid, CSVFileType fileType)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = Filter, FileName = fileType.ToString() + ".csv" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                StringBuilder text = new StringBuilder();
                List<string> fields = new List<string>();
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    fields.Add(Quote(XMLResourceManager.Default.GetMLString(column.HeaderText, column.HeaderText)));
                }
                text.AppendLine(string.Join(",", fields));
                foreach (DataGridViewRow row in grid.Rows)
                {
                    fields.Clear();
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        fields.Add(Quote(cell.Value == null ? string.Empty : cell.Value.ToString()));
                    }
                    text.AppendLine(string.Join(",", fields));
                }
                File.WriteAllText(dialog.FileName, text.ToString(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// Asks for a file and reads its lines into a table with as many columns as its widest
        /// line; null when the dialog is cancelled.
        /// </summary>
        public static DataTable ImportData()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = Filter })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                List<List<string>> lines = new List<List<string>>();
                int columns = 0;
                foreach (string line in File.ReadAllLines(dialog.FileName))
                {
                    if (line.Trim().Length == 0)
                    {
                        continue;
                    }
                    List<string> fields = Split(line);
                    columns = System.Math.Max(columns, fields.Count);
                    lines.Add(fields);
                }
                DataTable table = new DataTable();
                for (int column = 0; column < columns; column++)
                {
                    table.Columns.Add();
                }
                foreach (List<string> fields in lines)
                {
                    table.Rows.Add(fields.ToArray());
                }
                return table;
            }
        }

        private static string Quote(string field)
        {
            if (field.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return field;
            }
            return "\"" + field.Replace("\"", "\"\"") + "\"";
        }

        private static List<string> Split(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int index = 0; index < line.Length; index++)
            {
                char c = line[index];
                if (quoted)
                {
                    if (c == '"' && index + 1 < line.Length && line[index + 1] == '"')
                    {
                        field.Append('"');
                        index++;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }
            fields.Add(field.ToString());
            return fields;
        }
    }
}
