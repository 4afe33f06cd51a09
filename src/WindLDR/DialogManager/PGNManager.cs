/*
 * A modal WinForms dialog for browsing and editing PGN groups kept in an IPGNGroups store shared
 * with the caller, and for picking one PGN from them. On load it seeds an empty store with the
 * J1939 group from a CSV file, then fills the group combo box. Each group change rebuilds the grid
 * from the store. Group and PGN edits go to the store first, either directly or through editor
 * dialogs that get the same store. The grid is then patched through the editors' callbacks, and
 * updateButtonState re-enables the buttons. Select stores the chosen id in SelectedPGN, as decimal
 * or four-digit hex, and closes with OK.
 */
using Common;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindLDR.UserControls;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Dialog over an IPGNGroups store. The grid mirrors the selected group: column 0 is a 1-based
    /// running number, column 1 the PGN as an int, column 2 the description. Here the J1939 group
    /// only allows export and selection.
    /// </summary>
    public class PGNManager : Form
    {
        /// <summary>
        /// A group may hold 65536 PGNs, one for each id in 0..65535. Descriptions may be at most
        /// 128 UTF-8 bytes. Import and the default-file load check every line against the id range
        /// and the name limit.
        /// </summary>
        public const int MAX_GROUP_COUNT = 20;
        /// <summary>
        /// Serves both as the exclusive upper bound of a PGN id in the CSV checks and as the row
        /// cap checked in Add_PGN_Button_Click.
        /// </summary>
        public const int MAX_PGN_COUNT = 65536;
        /// <summary>
        /// Measured with Encoding.UTF8.GetByteCount, not in characters, so a short name can still
        /// fail. For example, 50 Japanese characters at 3 UTF-8 bytes each come to 150 bytes, which
        /// is over the limit.
        /// </summary>
        public const int MAX_PGN_NAME_BYTES = 128;

        /// <summary>
        /// The same object the caller holds. Adds, deletes, clears and imports write straight into
        /// it, so they remain in place even when the dialog closes without a selection.
        /// </summary>
        private IPGNGroups _pgnGroups;
        /// <summary>
        /// These header texts are set by SetText and copied into the column headers there. Nothing
        /// else in this class reads them.
        /// </summary>
        private string GridNo;
        private string GridPgn;
        private string GridDescription;
        /// <summary>
        /// Compared with the combo text using string.Equals, which is ordinal and case-sensitive.
        /// Only this exact spelling makes a group read-only and undeletable.
        /// </summary>
        private string DEFAULT_PGN_GROUP = "J1939";
        /// <summary>
        /// This path is appended straight to Application.StartupPath, so it must keep its leading
        /// backslash.
        /// </summary>
        private string DEFAULT_PGNS_PATH = "\\PGN\\1939-71_Defined.csv";
        /// <summary>
        /// Chooses the form of SelectedPGN in Select_PGN_Button_Click: four hex digits when true,
        /// decimal text when false.
        /// </summary>
        private bool _isNeedHexNumber;
        /// <summary>
        /// The shared default instance supplies the localized header texts, tooltips and
        /// message-box strings.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// These are grid column indexes used by search, export and selection: 1 is the PGN and 2
        /// is the description.
        /// </summary>
        private const int PGN_Row = 1;
        private const int Name_Row = 2;

        /// <summary>
        /// Has no initializer, so it stays null unless Select_PGN_Button_Click runs with a cell
        /// selected.
        /// </summary>
        private string selectedPGN;

        private IContainer components = null;
        private ButtonX Next_Button;
        private ComboBoxEx comboBoxGroup;
        private TextboxWithMaxBytesLength SearchTextBox;
        private LabelX labelX1;
        private LabelX labelX2;
        private ButtonX Add_Gropu_Button;
        private ButtonX Delete_Group_Button;
        private ButtonX Add_PGN_Button;
        private ButtonX Edit_PGN_Button;
        private ButtonX Delete_PGN_Button;
        private ButtonX Import_PGN_Button;
        private ButtonX Export_PGN_Button;
        private DataGridViewX dgvPGNManager;
        private ButtonX Select_PGN_Button;
        private ButtonX Close_Button;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// These three columns are the ones added to the grid, in this order. PGN_Row and Name_Row
        /// index them.
        /// </summary>
        private DataGridViewTextBoxColumn No;
        private DataGridViewTextBoxColumn PGN;
        private DataGridViewTextBoxColumn Description;

        public string SelectedPGN
        {
            get { return selectedPGN; } 
        }

        /// <summary>
        /// pgnGroups is passed by ref. A store created here for a null argument is handed back to
        /// the caller, who would otherwise lose every edit made in the dialog.
        /// </summary>
        public PGNManager(ref IPGNGroups pgnGroups, bool isNeedHexNumber)
        {
            // Must come first, because SetText writes to the grid columns and buttons that this
            // call creates.
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);

            if (pgnGroups == null)
            {
                pgnGroups = new PGNGroupsData();
            }
            this._pgnGroups = pgnGroups;

            _isNeedHexNumber = isNeedHexNumber;

            // Runs after UpdateStrings, so the header texts and tooltips it sets take precedence
            // over any values UpdateStrings gave the same properties.
            this.SetText();
        }

        private void SetText()
        {
            this.GridNo = this.xmlResourceManager.GetMLString("NUMBER_1");
            // The PGN header is a fixed literal and is not looked up in the resources.
            this.GridPgn = "PGN";
            this.GridDescription = this.xmlResourceManager.GetMLString("DESCRIPTION_1");
            this.dgvPGNManager.Columns[0].HeaderText = this.GridNo;
            this.dgvPGNManager.Columns[1].HeaderText = this.GridPgn;
            this.dgvPGNManager.Columns[2].HeaderText = this.GridDescription;
            this.Add_Gropu_Button.Tooltip = this.xmlResourceManager.GetMLString("ADD_GROUP_0");
            this.Delete_Group_Button.Tooltip = this.xmlResourceManager.GetMLString("DELETE_GROUP_0");
            this.Add_PGN_Button.Tooltip = this.xmlResourceManager.GetMLString("ADD_PGN_0");
            this.Edit_PGN_Button.Tooltip = this.xmlResourceManager.GetMLString("EDIT_PGN_0");
            this.Delete_PGN_Button.Tooltip = this.xmlResourceManager.GetMLString("DELETE_PGN_0");
            this.Import_PGN_Button.Tooltip = this.xmlResourceManager.GetMLString("IMPORT_PGN_0");
            this.Export_PGN_Button.Tooltip = this.xmlResourceManager.GetMLString("EXPORT_PGN_0");
        }

        private void Close_Button_Click(object sender, EventArgs e)
        {
            // Close_Button also has DialogResult.Cancel, so closing this way leaves selectedPGN
            // untouched.
            this.Close();
        }

        private void PGNManager_Load(object sender, EventArgs e)
        {

            // The store is seeded only when it has no groups at all: J1939 is created and filled
            // from the shipped CSV. A missing file leaves the group empty. Lines that fail the
            // import checks are skipped silently here instead of stopping the load.
            if(_pgnGroups.GetGroups().Length == 0)
            {
                // Created before the file is opened, so AddPGN always has a target and a missing
                // file still leaves an empty J1939 group.
                _pgnGroups.AddGroup(DEFAULT_PGN_GROUP);
                string path = System.Windows.Forms.Application.StartupPath + DEFAULT_PGNS_PATH;
                
                if (File.Exists(path))
                {
                    // Encoding.Default is the system ANSI code page, the same as export and import
                    // use. The 128-byte name limit is still measured in UTF-8.
                    using (StreamReader reader = new StreamReader(path, System.Text.Encoding.Default))
                    {
                        string delimeter = ",";
                        while (!reader.EndOfStream)
                        {
                            string line = reader.ReadLine();
                            // The same splitter and checks as import, so a shipped file that
                            // imports cleanly also loads cleanly here.
                            System.Collections.Generic.List<string> items = splitOneLineCsv(line, delimeter);

                            int id;
                            // Examples: "61444,Engine" is added. "70000,X" fails because 70000 >=
                            // 65536, "abc,X" fails TryParse, "1,A,B" splits into three items, and
                            // an empty line splits into one item. Each rejected line is skipped.
                            if (items.Count == 2 && int.TryParse(items[0], out id) && id >= 0 && id < MAX_PGN_COUNT
                                && Encoding.UTF8.GetByteCount(items[1]) <= MAX_PGN_NAME_BYTES)
                            {
                                _pgnGroups.AddPGN(DEFAULT_PGN_GROUP, id, items[1]);
                            }
                        }
                    }
                }
            }

            // Copies the group names as they are now. Groups added later reach the list through
            // dlg_OnPGNGroupAdded.
            this.comboBoxGroup.Items.AddRange(_pgnGroups.GetGroups());
            // Index 0 always exists here, since the store holds at least the group seeded above.
            comboBoxGroup.SelectedIndex = 0;
            // The handler clears the grid before filling it, so calling it after the event has
            // already fired only rebuilds the same rows.
            comboBoxGroup_SelectedIndexChanged(sender, e);
            updateButtonState();
        }

        /// <summary>
        /// Splits one CSV line, keeping double-quoted fields that contain the delimiter and turning
        /// "" into ". Example: 61444,"Cab ""A"", rear" gives [61444] and [Cab "A", rear]. Pieces
        /// are rejoined with ",", so the text is restored only when the delimiter is a comma, as
        /// every caller passes.
        /// </summary>
        private List<string> splitOneLineCsv(String line, String delimeter)
        {
            // Gathers the pieces of a quoted field that Split cut apart at commas, until its
            // closing quote turns up.
            StringBuilder ext = new StringBuilder();
            List<String> items = new List<String>();

            // For 61444,"Cab ""A"", rear" Split gives three pieces: 61444, "Cab ""A"" and  rear".
            // The last two are rejoined.
            foreach (String item in line.Split(delimeter.ToCharArray()))
            {
                // An unquoted piece outside a quoted field is taken as is, and any quotes inside
                // it are kept literally.
                if (ext.Length == 0 && !item.StartsWith("\""))
                {
                    items.Add(item);
                }
                else
                {
                    if (ext.Length > 0)
                    {
                        // Puts back the comma that Split removed before each later piece of the
                        // same field.
                        ext.Append(",");
                    }
                    ext.Append(item);
                    if (item.EndsWith("\""))
                    {
                        int end = 0;
                        {
                            int pos = item.Length - 1;
                            // When this piece opened the field, its index 0 is the opening quote
                            // and must not count as a closing one. Traces: the piece " alone
                            // counts 0, so the field stays open. The piece "a" counts 1, so it
                            // closes. The piece "" counts 1 and gives an empty field.
                            int first = (ext.Length == item.Length) ? 1 : 0;
                            // Counts the run of trailing quotes. An even run is escaped "" pairs
                            // still inside the field; an odd run includes the closing quote.
                            while (pos >= first && item[pos--] == '"')
                            {
                                end++;
                            }
                        }
                        // For the piece "Cab ""A"" the trailing run is 2, which is even, so the
                        // field continues into the next piece.
                        if (end % 2 != 0)
                        {
                            // Drops the opening and closing quotes, then collapses the escapes.
                            items.Add(ext.ToString(1, ext.Length - 2).Replace("\"\"", "\""));
                            ext.Clear();
                        }
                    }
                }
            }

            // A quoted field with no closing quote is kept with its opening quote, and its escapes
            // are collapsed.
            if (ext.Length > 0)
            {
                // For example, an unclosed "abc remains "abc, opening quote included.
                items.Add(ext.Replace("\"\"", "\"").ToString());
            }
            return items;
        }

        /// <summary>
        /// Finds the next match after the selected cell, going row by row and wrapping once to row
        /// 0. A PGN cell matches only on exact text; a description matches on a case-sensitive
        /// substring. If the search starts past the PGN cell, the PGN cell of the starting row is
        /// skipped.
        /// </summary>
        private void Next_Button_Click(object sender, EventArgs e)
        {
            // An empty box makes the button do nothing, with no message.
            string search = this.SearchTextBox.Text;
            if (string.IsNullOrEmpty(search))
            {
                return;
            }

            int startRowIndex = 0;
            int startColumnIndex = 0;
            bool isSearchFinish = false;
            if (this.dgvPGNManager.SelectedCells.Count > 0)
            {
                // MultiSelect is off, so SelectedCells holds at most one cell.
                startRowIndex = this.dgvPGNManager.SelectedCells[0].RowIndex;
                
                // Description column
                if (this.dgvPGNManager.SelectedCells[0].ColumnIndex >= 2)
                {
                    // Continue from the PGN column of the next row
                    startColumnIndex = PGN_Row;
                    startRowIndex = startRowIndex + 1;
                    if (startRowIndex >= this.dgvPGNManager.RowCount)
                    {
                        startRowIndex = 0;
                    }
                }
                else
                {
                    // Next Searching Column
                    startColumnIndex = (this.dgvPGNManager.SelectedCells[0].ColumnIndex + 1);
                }
            }
            else
            {
                //Nothing to do
            }

            //Search
            bool isFinishOnce = false;
            // The RowCount check ends the loop at once on an empty grid. Otherwise the loop ends
            // only by break, either on a match or on returning to the start row.
            for (int i = startRowIndex; isSearchFinish == false && this.dgvPGNManager.RowCount > 0; i++)
            {
                if (i == this.dgvPGNManager.RowCount)
                {
                    i = 0;
                    isFinishOnce = true;
                }

                // Before wrapping, each row, the start row included, is checked before the loop
                // can stop. With one row whose description was selected, that same row is checked
                // again and can match again.
                var row = this.dgvPGNManager.Rows[i];
                // The loop is back at the start row after wrapping. If the selected PGN cell still
                // equals the search text, it is the only match left, so it stays selected and no
                // "not found" message is shown.
                if (isFinishOnce && i == startRowIndex)
                {
                    if (this.dgvPGNManager.SelectedCells.Count > 0 &&
                        this.dgvPGNManager.SelectedCells[0].ColumnIndex == PGN_Row &&
                        row.Cells[PGN_Row].Value.ToString() == search)
                    {
                        isSearchFinish = true;
                        row.Cells[PGN_Row].Selected = true;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }

                // The PGN cell holds an int, so it is compared as decimal text. The search 61444
                // matches, while F004 or 0xF004 do not.
                if (startColumnIndex <= PGN_Row && row.Cells[PGN_Row].Value.ToString() == search)
                {
                    isSearchFinish = true;
                    row.Cells[PGN_Row].Selected = true;
                    break;
                }
                else if (row.Cells[Name_Row].Value.ToString().Contains(search))
                {
                    isSearchFinish = true;
                    row.Cells[Name_Row].Selected = true;
                    break;
                }
                else
                {
                    //Nothing to do
                }

                // Rows after the first are searched from the PGN cell.
                startColumnIndex = PGN_Row;
            }

            // Not Found
            if (!isSearchFinish)
            {
                string caption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                string message = xmlResourceManager.GetMLString("INFO_MSG_COMPLETE_SEARCH_NOT_FOUND_0", "Searching has finished. The search item was not found.");
                // Shown both for an empty grid and after a full wrap without a match.
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Nothing to do
            }
        }

        /// <summary>
        /// Writes the rows as they appear in the grid, one "pgn,description" line each. Fields are
        /// quoted and quotes doubled the same way splitOneLineCsv undoes them, so import can read
        /// the file back.
        /// </summary>
        private void Export_PGN_Button_Click(object sender, EventArgs e)
        {
            // Output CSV Wizard
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "CSV(*.csv)|*.csv";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            // Suggests the current group's name as the file name. The filter supplies the .csv
            // extension.
            saveFileDialog1.FileName = this.comboBoxGroup.Text;
            saveFileDialog1.InitialDirectory = string.Format("{0}\\PGN\\", Application.StartupPath);
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string path = saveFileDialog1.FileName;
            string delimeter = ",";
            StreamWriter writer = null;
            try
            {
                // With false, an existing file is overwritten rather than appended to.
                // Encoding.Default is the system ANSI code page, the same one import reads with.
                writer = new StreamWriter(path, false, System.Text.Encoding.Default);
                foreach (DataGridViewRow row in this.dgvPGNManager.Rows)
                {
                    string description = row.Cells[Name_Row].Value.ToString();
                    string line;
                    // For example, 61444 with Cab "A", rear is written as 61444,"Cab ""A"", rear".
                    if (description.Contains(delimeter) || description.Contains('"'))
                    {
                        line = string.Format("{0}{1}\"{2}\"",
                            row.Cells[PGN_Row].Value,
                            delimeter,
                            description.Replace("\"", "\"\""));
                    }
                    else
                    {
                        // A description without commas or quotes is written bare, for example
                        // 61444,Engine.
                        line = string.Format("{0}{1}{2}",
                            row.Cells[PGN_Row].Value,
                            delimeter,
                            description);
                    }
                    writer.WriteLine(line);
                }

                // The finally block still runs after this return and closes the writer.
                return;
            }
            catch
            {
                // Any failure is reported with this message, not only a file held open elsewhere.
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("ERR_MSG_OTHER_APPLICATION_OPENING_0"), Path.GetFileName(path)),
                "WindLDR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // writer stays null when the StreamWriter constructor itself threw, for instance
                // on an unwritable path.
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Replaces the current group's entries with the file's. Each line must have exactly two
        /// fields: an id in 0..65535 and a name of at most 128 UTF-8 bytes. The first bad line
        /// stops the import with an error.
        /// </summary>
        private void Import_PGN_Button_Click(object sender, EventArgs e)
        {
            // The confirmation comes before the file dialog, so cancelling either one changes
            // nothing.
            if (MessageBox.Show(xmlResourceManager.GetMLString("CAUTION_MSG_PGN_MANAGER_IMPORT_PGN_0"), "WindLDR", 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            string path = string.Empty;
            {
                OpenFileDialog readFileDialog = new OpenFileDialog();
                readFileDialog.Filter = "CSV(*.csv)|*.csv";
                readFileDialog.FilterIndex = 1;
                readFileDialog.RestoreDirectory = true;
                if (readFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                path = readFileDialog.FileName;
            }

            // Separate from the catch below, so a missing file gets its own read-error message.
            if (!File.Exists(path))
            {
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("IDS_ErrorReadingFileString"), path), "WindLDR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            StreamReader reader = null;
            try
            {
                // Lines are collected here first, so a bad line aborts the import before the store
                // is touched.
                List<KeyValuePair<int, string>> pgns = new List<KeyValuePair<int, string>>();
                reader = new StreamReader(path, System.Text.Encoding.Default);
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    string delimeter = ",";
                    System.Collections.Generic.List<string> items = splitOneLineCsv(line, delimeter);
                    
                    int id;
                    // Unlike the default-file load, any failing line aborts the import. An empty
                    // line splits into a single empty item, so a blank line in the middle of the
                    // file rejects the whole import.
                    if (items.Count != 2 || !int.TryParse(items[0], out id) || id < 0 || id >= MAX_PGN_COUNT 
                        || Encoding.UTF8.GetByteCount(items[1]) > MAX_PGN_NAME_BYTES)
                    {
                        MessageBox.Show(string.Format(xmlResourceManager.GetMLString("ERROR_READING_FILE_01"), Path.GetFileName(path)),
                            "WindLDR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning from inside try still runs finally, so the reader is closed.
                        // The group keeps its old entries.
                        return;                    
                    }

                    // Ids are not checked for duplicates here. Each pair goes to AddPGN exactly as
                    // read.
                    pgns.Add(new KeyValuePair<int, string>(id, items[1]));
                }

                // Clearing makes import a replacement rather than a merge; it is done only once
                // every line has been read and checked.
                _pgnGroups.ClearGroup(this.comboBoxGroup.Text);
                foreach (KeyValuePair<int, string> pgn in pgns)
                {
                    _pgnGroups.AddPGN(this.comboBoxGroup.Text, pgn.Key, pgn.Value);
                }

                // Rows were added only to the store, so the grid is rebuilt from it.
                comboBoxGroup_SelectedIndexChanged(sender, e);
                return;
            }
            catch
            {
                // Catches errors from opening or reading the file, and also from the store calls
                // above. All of them get the same message.
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("ERR_MSG_OTHER_APPLICATION_OPENING_0"), Path.GetFileName(path)),
                    "WindLDR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        private void Add_Gropu_Button_Click(object sender, EventArgs e)
        {
            // The count covers every group in the store, J1939 included.
            if (_pgnGroups.GroupCount >= MAX_GROUP_COUNT)
            {
                string message = xmlResourceManager.GetMLString("ERR_MSG_ADD_GROUP_MAX_NUMBER_0", "The maximum number of groups has already been registered.");
                string caption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The editor receives the store and reports the new name through OnPGNGroupAdded. This
            // form only lists it in the combo box.
            PGN_Group_Editor PGN_Group_Editor = new PGN_Group_Editor(_pgnGroups);
            PGN_Group_Editor.OnPGNGroupAdded += dlg_OnPGNGroupAdded;
            PGN_Group_Editor.ShowDialog(this);
        }

        /// <summary>
        /// The new group is listed but not selected.
        /// </summary>
        void dlg_OnPGNGroupAdded(string groupName)
        {
            // The grid keeps showing the previously selected group.
            this.comboBoxGroup.Items.Add(groupName);
        }

        private void Add_PGN_Button_Click(object sender, EventArgs e)
        {
            // The grid holds exactly the current group, so its row count is the group's size.
            if (dgvPGNManager.RowCount >= MAX_PGN_COUNT)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("ERR_MSG_ADD_PGN_MAX_NUMBER_0"), "WindLDR", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Edit passes the row's PGN here. -1 lies outside the valid id range 0..65535.
            PGN_Editor PGN_Editor = new PGN_Editor(_pgnGroups, this.comboBoxGroup.Text, -1);
            PGN_Editor.OnPGNAdded += dlg_OnPGNAdded;
            PGN_Editor.ShowDialog(this);
            // Runs after the modal editor returns, so a first added row, for example, enables
            // Export.
            updateButtonState();
        }

        /// <summary>
        /// bAdd false means the selected row was edited. The modal ShowDialog keeps the selection
        /// from moving while the editor is open. New rows take the next running number.
        /// </summary>
        void dlg_OnPGNAdded(int pgnID, string pgnName, bool bAdd)
        {
            // In both cases only the grid changes here. The editor, which holds the store, reports
            // the values through this callback.
            if (bAdd)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgvPGNManager);
                // For example, a grid with 3 rows gives the new row the number 4, which matches
                // the 1..n numbering.
                row.Cells[0].Value = dgvPGNManager.RowCount + 1;
                row.Cells[1].Value = pgnID;
                row.Cells[2].Value = pgnName;
                dgvPGNManager.Rows.Add(row);
            }
            else
            {
                // Relies on a selected cell. Edit is only enabled, and only opens the editor, when
                // a cell is selected.
                int nRowIndex = dgvPGNManager.SelectedCells[0].RowIndex;
                dgvPGNManager.Rows[nRowIndex].Cells[1].Value = pgnID;
                dgvPGNManager.Rows[nRowIndex].Cells[2].Value = pgnName;
            }
        }

        private void Edit_PGN_Button_Click(object sender, EventArgs e)
        {
            // Only the first selected cell is used, and MultiSelect is off anyway.
            foreach (DataGridViewCell cell in dgvPGNManager.SelectedCells)
            {
                // Column 1 values are always stored as int, which this cast relies on.
                int pgnID = (int)dgvPGNManager.Rows[cell.RowIndex].Cells[1].Value;

                PGN_Editor PGN_Editor = new PGN_Editor(_pgnGroups, this.comboBoxGroup.Text, pgnID);
                PGN_Editor.OnPGNAdded += dlg_OnPGNAdded;
                PGN_Editor.ShowDialog(this);
                break;
            }
        }

        private void Delete_PGN_Button_Click(object sender, EventArgs e)
        {
            if (dgvPGNManager.SelectedCells.Count == 0)
            {
                return;
            }

            // The row index is kept so that the neighbouring row can be selected after removal.
            int index = dgvPGNManager.SelectedCells[0].RowIndex;
            // The id is read before RemoveAt drops the row the selected cell belongs to.
            this._pgnGroups.DeletePGN(this.comboBoxGroup.Text, (int)dgvPGNManager.SelectedCells[0].OwningRow.Cells[1].Value);
            // The store is changed before the grid, so both lose the same entry.
            dgvPGNManager.Rows.RemoveAt(index);

            // Rows are renumbered 1..n so the numbers stay contiguous after the gap.
            int no = 1;
            foreach (DataGridViewRow row in dgvPGNManager.Rows)
            {
                // For example, deleting row 2 of 1, 2, 3, 4 leaves 1, 3, 4, which is renumbered to
                // 1, 2, 3.
                row.Cells[0].Value = no++;
            }

            // Keeps the selection next to the deleted row: the previous row, or the new first row
            // when row 0 was removed.
            if (dgvPGNManager.RowCount > 0)
            {
                if (index == 0)
                {
                    dgvPGNManager.Rows[0].Selected = true;
                }
                else
                {
                    dgvPGNManager.Rows[index - 1].Selected = true;
                }
            }
            else
            {
                // With no rows left there is no selection, so the buttons that need a row are
                // turned off here directly. Add and Import keep their state.
                Export_PGN_Button.Enabled = false;
                Delete_PGN_Button.Enabled = false;
                Edit_PGN_Button.Enabled = false;
            }
        }

        private void Delete_Group_Button_Click(object sender, EventArgs e)
        {
            // The J1939 group can't be deleted, and the button is also disabled for it.
            if (this.comboBoxGroup.Text.Equals(DEFAULT_PGN_GROUP))
            {
                return;
            }

            if (DialogResult.OK != MessageBox.Show(xmlResourceManager.GetMLString("CAUTION_MSG_PGN_MANAGER_DELTE_GROUP_0"), 
                xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR"),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }

            // The group is removed from the store before the combo box, while comboBoxGroup.Text
            // still names it.
            _pgnGroups.DeleteGroup(this.comboBoxGroup.Text);
            this.comboBoxGroup.Items.Remove(comboBoxGroup.SelectedItem);
            // Selecting the first remaining group reloads the grid through SelectedIndexChanged.
            this.comboBoxGroup.SelectedIndex = 0;
        }
       
        private void Select_PGN_Button_Click(object sender, EventArgs e)
        {
            // The button is disabled without a selection, but this check still guards a click that
            // arrives anyway.
            if (dgvPGNManager.SelectedCells.Count > 0)
            {
                if (_isNeedHexNumber)
                {
                    // X4 pads to four hex digits, and 65535 is FFFF, so every valid id fits: 255
                    // gives "00FF" and 61444 gives "F004". The format applies only because the
                    // cell holds an int.
                    selectedPGN = string.Format("{0:X4}", dgvPGNManager.SelectedCells[0].OwningRow.Cells[1].Value);
                }
                else
                {
                    // Decimal text, for example 61444 gives "61444".
                    selectedPGN = dgvPGNManager.SelectedCells[0].OwningRow.Cells[1].Value.ToString();
                }
                // Setting DialogResult to OK before Close is what the caller sees from ShowDialog.
                // SelectedPGN is set just before.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void PGNManagerGridView_SelectionChanged(object sender, EventArgs e)
        {           
            // Selection changes enable or disable Edit, Delete and Select.
            updateButtonState();
            return;
        }

        private void comboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The rows are cleared first, so switching groups never leaves the previous group's
            // rows behind.
            dgvPGNManager.Rows.Clear();
            // DropDownList style makes Text equal to the selected item's name, and that name is
            // the key into the store.
            String groupName = this.comboBoxGroup.Text;
            
            // A null list leaves the grid empty. A non-null list is shown in the order the store
            // returns it.
            KeyValuePair<int, string>[] list = _pgnGroups.GetPGNList(groupName);
            if (list != null)
            {
                for (int no = 0; no < list.Length; no++)
                {
                    var pair = list[no];
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(dgvPGNManager);
                    // Numbers are 1-based, matching the renumbering after delete and the RowCount
                    // + 1 for new rows.
                    row.Cells[0].Value = no + 1;
                    row.Cells[1].Value = pair.Key;
                    row.Cells[2].Value = pair.Value;
                    dgvPGNManager.Rows.Add(row);
                }
            }

            updateButtonState();
            return;
        }

        private void updateButtonState()
        {
            // J1939 stays read-only: only export (when there are rows) and selection remain
            // available.
            if (this.comboBoxGroup.Text.Equals(DEFAULT_PGN_GROUP))
            {
                Delete_Group_Button.Enabled = false;
                Add_PGN_Button.Enabled = false;
                Edit_PGN_Button.Enabled = false;
                Delete_PGN_Button.Enabled = false;
                // Export only needs rows, so it behaves the same in both branches.
                Export_PGN_Button.Enabled = this.dgvPGNManager.RowCount > 0;
                Import_PGN_Button.Enabled = false;
                Select_PGN_Button.Enabled = (this.dgvPGNManager.SelectedCells.Count > 0);
            }
            else
            {
                Delete_Group_Button.Enabled = true;
                Add_PGN_Button.Enabled = true;
                // Edit and Delete need a selected cell. Add and Import only need an editable
                // group.
                Edit_PGN_Button.Enabled = (this.dgvPGNManager.SelectedCells.Count > 0);
                Delete_PGN_Button.Enabled = (this.dgvPGNManager.SelectedCells.Count > 0);
                Export_PGN_Button.Enabled = this.dgvPGNManager.RowCount > 0;
                Import_PGN_Button.Enabled = true;
                Select_PGN_Button.Enabled = (this.dgvPGNManager.SelectedCells.Count > 0);
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and the layout. The Text values assigned here are initial ones,
        /// because the constructor calls UpdateStrings and SetText only after this method returns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PGNManager));
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle noStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pgnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle descriptionStyle = new DataGridViewCellStyle();
            this.Next_Button = new ButtonX();
            this.comboBoxGroup = new ComboBoxEx();
            this.labelX1 = new LabelX();
            this.labelX2 = new LabelX();
            this.Add_Gropu_Button = new ButtonX();
            this.Delete_Group_Button = new ButtonX();
            this.Add_PGN_Button = new ButtonX();
            this.Edit_PGN_Button = new ButtonX();
            this.Delete_PGN_Button = new ButtonX();
            this.Import_PGN_Button = new ButtonX();
            this.Export_PGN_Button = new ButtonX();
            this.dgvPGNManager = new DataGridViewX();
            this.Select_PGN_Button = new ButtonX();
            this.Close_Button = new ButtonX();
            this.SearchTextBox = new TextboxWithMaxBytesLength();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.No = new DataGridViewTextBoxColumn();
            this.PGN = new DataGridViewTextBoxColumn();
            this.Description = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPGNManager)).BeginInit();
            this.SuspendLayout();
            // 
            // Next_Button
            // 
            this.Next_Button.AccessibleRole = AccessibleRole.PushButton;
            this.Next_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Next_Button.ColorTable = eButtonColor.OrangeWithBackground;
            this.Next_Button.Location = new Point(387, 57);
            this.Next_Button.Name = "Next_Button";
            this.Next_Button.Size = new Size(86, 23);
            this.Next_Button.TabIndex = 6;
            this.Next_Button.Tag = "TXT=NEXT_0;";
            this.Next_Button.Text = "次へ";
            this.Next_Button.ThemeAware = true;
            this.Next_Button.Click += new EventHandler(this.Next_Button_Click);
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxGroup.DisplayMember = "Text";
            this.comboBoxGroup.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxGroup.FormattingEnabled = true;
            this.comboBoxGroup.ItemHeight = 13;
            this.comboBoxGroup.Location = new Point(119, 24);
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new Size(237, 19);
            this.comboBoxGroup.TabIndex = 1;
            this.comboBoxGroup.SelectedIndexChanged += new EventHandler(this.comboBoxGroup_SelectedIndexChanged);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new Point(23, 24);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(52, 16);
            this.labelX1.TabIndex = 0;
            this.labelX1.Tag = "TXT=GROUP_1;";
            this.labelX1.Text = "グループ：";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new Point(23, 57);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(37, 16);
            this.labelX2.TabIndex = 4;
            this.labelX2.Tag = "TXT=FIND_1;";
            this.labelX2.Text = "検索：";
            // 
            // Add_Gropu_Button
            // 
            this.Add_Gropu_Button.AccessibleRole = AccessibleRole.PushButton;
            this.Add_Gropu_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Add_Gropu_Button.ColorTable = eButtonColor.OrangeWithBackground;
            this.Add_Gropu_Button.Image = ((Image)(resources.GetObject("Add_Gropu_Button.Image")));
            this.Add_Gropu_Button.Location = new Point(387, 24);
            this.Add_Gropu_Button.Name = "Add_Gropu_Button";
            this.Add_Gropu_Button.Size = new Size(34, 23);
            this.Add_Gropu_Button.TabIndex = 2;
            this.Add_Gropu_Button.ThemeAware = true;
            this.Add_Gropu_Button.Click += new EventHandler(this.Add_Gropu_Button_Click);
            // 
            // Delete_Group_Button
            // 
            this.Delete_Group_Button.AccessibleRole = AccessibleRole.PushButton;
            this.Delete_Group_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Delete_Group_Button.ColorTable = eButtonColor.OrangeWithBackground;
            this.Delete_Group_Button.Image = global::DialogManager.Properties.Resources.Delete16;
            this.Delete_Group_Button.Location = new Point(439, 24);
            this.Delete_Group_Button.Name = "Delete_Group_Button";
            this.Delete_Group_Button.Size = new Size(34, 23);
            this.Delete_Group_Button.TabIndex = 3;
            this.Delete_Group_Button.ThemeAware = true;
            this.Delete_Group_Button.Click += new EventHandler(this.Delete_Group_Button_Click);
            // 
            // Add_PGN_Button
            // 
            this.Add_PGN_Button.AccessibleRole = AccessibleRole.PushButton;
            this.Add_PGN_Button.ColorTable = eButtonColor.OrangeWithBackground;
            this.Add_PGN_Button.Image = ((Image)(resources.GetObject("Add_PGN_Button.Image")));
            this.Add_PGN_Button.Location = new Point(23, 100);
            this.Add_PGN_Button.Name = "Add_PGN_Button";
            this.Add_PGN_Button.Size = new Size(34, 23);
            this.Add_PGN_Button.TabIndex = 7;
            this.Add_PGN_Button.ThemeAware = true;
            this.Add_PGN_Button.Click += new EventHandler(this.Add_PGN_Button_Click);
            // 
            // Edit_PGN_Button
            // 
            this.Edit_PGN_Button.AccessibleRole = AccessibleRole.PushButton;
            this.Edit_PGN_Button.ColorTable = eButtonColor.OrangeWithBackground;
            this.Edit_PGN_Button.Image = global::DialogManager.Properties.Resources.EmailProperties16;
            this.Edit_PGN_Button.Location = new Point(74, 100);
            this.Edit_PGN_Button.Name = "Edit_PGN_Button";
            this.Edit_PGN_Button.Size = new Size(34, 23);
            this.Edit_PGN_Button.TabIndex = 8;
            this.Edit_PGN_Button.ThemeAware = true;
            this.Edit_PGN_Button.Click += new EventHandler(this.Edit_PGN_Button_Click);
            // 
            // Delete_PGN_Button
            // 
            this.Delete_PGN_Button.AccessibleRole = AccessibleRole.PushButton;
            this.Delete_PGN_Button.ColorTable = eButtonColor.OrangeWithBackground;
            this.Delete_PGN_Button.Image = global::DialogManager.Properties.Resources.Delete16;
            this.Delete_PGN_Button.Location = new Point(125, 100);
            this.Delete_PGN_Button.Name = "Delete_PGN_Button";
            this.Delete_PGN_Button.Size = new Size(34, 23);
            this.Delete_PGN_Button.TabIndex = 9;
            this.Delete_PGN_Button.ThemeAware = true;
            this.Delete_PGN_Button.Click += new EventHandler(this.Delete_PGN_Button_Click);
            // 
            // Import_PGN_Button
            // 
            this.Import_PGN_Button.AccessibleRole = AccessibleRole.PushButton;
            this.Import_PGN_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Import_PGN_Button.ColorTable = eButtonColor.OrangeWithBackground;
            this.Import_PGN_Button.Image = global::DialogManager.Properties.Resources.E_mailAddressImport16;
            this.Import_PGN_Button.Location = new Point(387, 100);
            this.Import_PGN_Button.Name = "Import_PGN_Button";
            this.Import_PGN_Button.Size = new Size(34, 23);
            this.Import_PGN_Button.TabIndex = 10;
            this.Import_PGN_Button.ThemeAware = true;
            this.Import_PGN_Button.Click += new EventHandler(this.Import_PGN_Button_Click);
            // 
            // Export_PGN_Button
            // 
            this.Export_PGN_Button.AccessibleRole = AccessibleRole.PushButton;
            this.Export_PGN_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Export_PGN_Button.ColorTable = eButtonColor.OrangeWithBackground;
            this.Export_PGN_Button.Image = global::DialogManager.Properties.Resources.E_mailAddressExport16;
            this.Export_PGN_Button.Location = new Point(439, 100);
            this.Export_PGN_Button.Name = "Export_PGN_Button";
            this.Export_PGN_Button.Size = new Size(34, 23);
            this.Export_PGN_Button.TabIndex = 11;
            this.Export_PGN_Button.ThemeAware = true;
            this.Export_PGN_Button.Click += new EventHandler(this.Export_PGN_Button_Click);
            // 
            // dgvPGNManager
            // 
            this.dgvPGNManager.AllowUserToAddRows = false;
            this.dgvPGNManager.AllowUserToDeleteRows = false;
            this.dgvPGNManager.AllowUserToResizeColumns = false;
            this.dgvPGNManager.AllowUserToResizeRows = false;
            this.dgvPGNManager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvPGNManager.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvPGNManager.ColumnHeadersHeight = 20;
            this.dgvPGNManager.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPGNManager.Columns.AddRange(new DataGridViewColumn[] {
            this.No,
            this.PGN,
            this.Description});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvPGNManager.DefaultCellStyle = cellStyle;
            this.dgvPGNManager.GridColor = Color.FromArgb(208, 215, 229);
            this.dgvPGNManager.HighlightSelectedColumnHeaders = false;
            this.dgvPGNManager.Location = new Point(23, 151);
            this.dgvPGNManager.MultiSelect = false;
            this.dgvPGNManager.Name = "dgvPGNManager";
            this.dgvPGNManager.RowHeadersVisible = false;
            this.dgvPGNManager.RowTemplate.Height = 21;
            this.dgvPGNManager.ScrollBars = ScrollBars.Vertical;
            this.dgvPGNManager.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvPGNManager.Size = new Size(450, 218);
            this.dgvPGNManager.TabIndex = 12;
            this.dgvPGNManager.SelectionChanged += new EventHandler(this.PGNManagerGridView_SelectionChanged);
            // 
            // Select_PGN_Button
            // 
            this.Select_PGN_Button.AccessibleRole = AccessibleRole.PushButton;
            this.Select_PGN_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Select_PGN_Button.ColorTable = eButtonColor.OrangeWithBackground;
            this.Select_PGN_Button.Enabled = false;
            this.Select_PGN_Button.Location = new Point(295, 391);
            this.Select_PGN_Button.Name = "Select_PGN_Button";
            this.Select_PGN_Button.Size = new Size(75, 23);
            this.Select_PGN_Button.TabIndex = 13;
            this.Select_PGN_Button.Tag = "TXT=SELECT_1;";
            this.Select_PGN_Button.Text = "選択";
            this.Select_PGN_Button.ThemeAware = true;
            this.Select_PGN_Button.Click += new EventHandler(this.Select_PGN_Button_Click);
            // 
            // Close_Button
            // 
            this.Close_Button.AccessibleRole = AccessibleRole.PushButton;
            this.Close_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Close_Button.ColorTable = eButtonColor.OrangeWithBackground;
            this.Close_Button.DialogResult = DialogResult.Cancel;
            this.Close_Button.Location = new Point(399, 391);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.Size = new Size(75, 23);
            this.Close_Button.TabIndex = 14;
            this.Close_Button.Tag = "TXT=CLOSE_2;";
            this.Close_Button.Text = "閉じる";
            this.Close_Button.ThemeAware = true;
            this.Close_Button.Click += new EventHandler(this.Close_Button_Click);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.SearchTextBox.Border.Class = "TextBoxBorder";
            this.SearchTextBox.Border.CornerType = eCornerType.Square;
            this.SearchTextBox.Location = new Point(119, 57);
            this.SearchTextBox.MaxByteLength = 128;
            this.SearchTextBox.MaxLength = 128;
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new Size(237, 19);
            this.SearchTextBox.TabIndex = 5;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "No.";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "PGN";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "名称";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // No
            // 
            noStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.No.DefaultCellStyle = noStyle;
            this.No.HeaderText = "No.";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.No.Width = 40;
            // 
            // PGN
            // 
            pgnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.PGN.DefaultCellStyle = pgnStyle;
            this.PGN.HeaderText = "PGN";
            this.PGN.Name = "PGN";
            this.PGN.ReadOnly = true;
            this.PGN.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            descriptionStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Description.DefaultCellStyle = descriptionStyle;
            this.Description.HeaderText = "名称";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // PGNManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(507, 426);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.Select_PGN_Button);
            this.Controls.Add(this.dgvPGNManager);
            this.Controls.Add(this.Export_PGN_Button);
            this.Controls.Add(this.Import_PGN_Button);
            this.Controls.Add(this.Delete_PGN_Button);
            this.Controls.Add(this.Edit_PGN_Button);
            this.Controls.Add(this.Add_PGN_Button);
            this.Controls.Add(this.Delete_Group_Button);
            this.Controls.Add(this.Add_Gropu_Button);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.SearchTextBox);
            this.Controls.Add(this.comboBoxGroup);
            this.Controls.Add(this.Next_Button);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(523, 464);
            this.Name = "PGNManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "TXT=PGN_MANAGER_0;";
            this.Text = "PGN マネージャー";
            this.Load += new EventHandler(this.PGNManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPGNManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
