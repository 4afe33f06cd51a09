/*
 * Shows a modal grid for editing a program's numbered text table, one ID and one text per row,
 * with IDs from 1 to ComboboxMax. The constructor fills the grid from a copy of the program's text
 * list, and every later edit goes to that copy. Key handling and the text box handlers add, delete
 * and paste rows. Each selection change rebuilds the copy from the grid so that new rows get an
 * unused ID. OK checks the grid for duplicate IDs and byte lengths, then rebuilds the copy and
 * hands it back to the program; Cancel leaves the program's list unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using System.ComponentModel;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager
{
    public class TextManagerDialog : Form
    {
        /// <summary>
        /// Row height in pixels; the grid's RowTemplate and GetGridRow both use it.
        /// </summary>
        private const int ComboboxHeight = 21;
        /// <summary>
        /// Serves both as the highest selectable ID and as the row limit that stops Down and typing
        /// from adding more rows.
        /// </summary>
        private const int ComboboxMax = 255;
        /// <summary>
        /// Limit on the text's length in encoded bytes, checked by IsAcceptableText; the text
        /// column also uses it as MaxInputLength in characters.
        /// </summary>
        private const int TextMax = 48;

        private bool IsLaunchedFromPjwWindow;

        /// <summary>
        /// Must match the order in which InitializeComponent adds the columns: dataGridViewId
        /// first, then dataGridViewText.
        /// </summary>
        private enum DataGridColumnIndex
        {
            Id = 0,
            Text = 1
        }

        private XMLResourceManager XmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Working copy edited by the dialog; it replaces program.TextList only when OK succeeds.
        /// </summary>
        private ITextTable TextTableObject = new TextTable();

        /// <summary>
        /// Name of the encoding taken from the PLC's LCD character setting and used to measure text
        /// length in bytes.
        /// </summary>
        private string CharacterSet;

        /// <summary>
        /// One-based index of the row that was current when OK succeeded, or 0 if there was none.
        /// </summary>
        private int SelectedRow;

        /// <summary>
        /// Holds the text box most recently shown for editing a cell.
        /// </summary>
        private Control textBoxControl;

        private global::CommonInterfaces.IProgramEditor program;

        private IContainer components;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        private DataGridViewEx dataGridViewTextList;
        private LabelX lblTextList;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewComboBoxColumn dataGridViewId;
        private DataGridViewTextBoxColumn dataGridViewText;

        public TextManagerDialog(bool isLaunchedFromProjectWindow, global::CommonInterfaces.IProgramEditor program)
        {
            // The project-window case sets the OK tag before UpdateStrings, so the localized
            // strings can pick it up.
            IsLaunchedFromPjwWindow = isLaunchedFromProjectWindow;
            InitializeComponent();

            if (isLaunchedFromProjectWindow)
            {
                btnOK.Tag = "TXT=OK_0;";
            }
                        
            MultiLanguage.Default.UpdateStrings(this);
            this.program = program;
            this.TextTableObject = program.TextList.DeepClone();

            // Only FT1A and FC6A function area settings supply a character setting; for any other
            // PLC type CharacterSet stays null.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                CharacterSet = GlobalFunctions.CharacterSetString(((FAS_FT1A)program.GetPlc().GetFunctionAreaSettings()).LCDSetting.CharacterSetting);
                
            }
            else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                CharacterSet = GlobalFunctions.CharacterSetString(((FAS_FC6A)program.GetPlc().GetFunctionAreaSettings()).LCDSetting.CharacterSetting);
            }

            TextTableObject.CharacterSetString = CharacterSet;
            // An empty table still gets one row, which takes ID 1 because no ID is in use yet.
            if (TextTableObject.GetNumberOfTexts() == 0)
            {
                CreateGridRow(0);
            }
            else
            {
                for (int i = 0; i < TextTableObject.GetNumberOfTexts(); i++)
                {
                    CreateGridRow(i);
                }
                int index = 0;
                foreach (string text in TextTableObject.GetTextList().Values)
                {
                    // Stored texts may carry trailing NUL padding, which is trimmed before
                    // display.
                    string tmpText = text.TrimEnd('\0');
                    dataGridViewTextList.Rows[index].Cells[(int)DataGridColumnIndex.Text].Value = tmpText;
                    index++;
                }

                // Keys are enumerated in a second pass in the same order as Values, so row n gets
                // the ID of the nth text.
                index = 0;
                foreach (int id in TextTableObject.GetTextList().Keys)
                {
                    ((DataGridViewComboBoxCell)dataGridViewTextList.Rows[index].Cells[(int)DataGridColumnIndex.Id]).Value = id.ToString();
                    index++;
                }
            }

            // The same tag InitializeComponent already assigned, set again when the dialog was not
            // opened from the project window.
            if (!IsLaunchedFromPjwWindow)
            {
                btnOK.Tag = "TXT=SELECT_0;";
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //This is a workaround, since keydown event is not raised 
            //when cell is in edit mode and user presses arrow key.

            int currentRow = dataGridViewTextList.CurrentRow != null ? dataGridViewTextList.CurrentRow.Index : 0;
            // Zero when there is no current row, so the Down and Delete checks below then fail for
            // any non-empty grid.
            int visibleRow = dataGridViewTextList.CurrentRow != null ? dataGridViewTextList.Rows.GetRowCount(DataGridViewElementStates.Visible) : 0;
            switch (keyData)
            {
                case Keys.F1:
                    if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        GlobalFunctions.ShowHelp(this, HelpFileType.FC6AMicroSmart, 883);
                    }
                    else
                    {
                        GlobalFunctions.ShowHelp(this, HelpFileType.FT1A, 883);
                    }
                    return true;
                case Keys.Down:
                    // Down on the last visible row appends a row, for example moving from row 4 of
                    // 5, unless ComboboxMax rows already exist.
                    if (currentRow + 1 == visibleRow && visibleRow < ComboboxMax)
                    {
                        CreateGridRow(currentRow + 1);
                        return true;
                    }
                    return false;
                case Keys.Delete:
                    // Delete removes the current row only outside edit mode and never removes the
                    // last remaining row.
                    if (!dataGridViewTextList.IsCurrentCellInEditMode && visibleRow > 1)
                    {
                        DeleteGridRow(currentRow);
                        return true;
                    }
                    return false;
                // Alt+L matches the mnemonic in the "Text &List:" label and moves focus to the
                // grid.
                case Keys.Alt | Keys.L:
                    dataGridViewTextList.Focus();
                    return true;
                // Ctrl+V outside edit mode pastes into rows; inside edit mode the text box handles
                // the paste itself.
                case Keys.V|Keys.Control:
                    if (!dataGridViewTextList.IsCurrentCellInEditMode)
                    {
                        CopyToCell();
                        return true;
                    }
                    return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Pastes clipboard lines into the Text column, one line per row, starting at the current
        /// row and going down. Pasting into the ID column does nothing.
        /// </summary>
        private void CopyToCell()
        {
            if (dataGridViewTextList.CurrentCell == null || dataGridViewTextList.CurrentCell.ColumnIndex == (int)DataGridColumnIndex.Id)
            {
                return;
            }

            string copiedString = Clipboard.GetText();
            if (string.IsNullOrEmpty(copiedString))
            {
                return;
            }

            // Line endings are normalized to \n and trailing ones dropped, so "A\r\nB\r\n" becomes
            // the two lines "A" and "B", with no empty last row.
            copiedString = copiedString.Replace("\r\n", "\n");
            copiedString = copiedString.Replace('\r', '\n');
            copiedString = copiedString.TrimEnd('\n');
            string[] textlist = copiedString.Split('\n');
           
            int index = dataGridViewTextList.CurrentCell.RowIndex;
            foreach (string text in textlist)
            {
                if (dataGridViewTextList.Rows.Count <= index)
                {
                    // Rows past the end are created as needed, and the new row's ID goes into the
                    // table straight away so the next created row picks a different unused ID. If
                    // no usable ID is left, the new row has no ID and the table is not updated.
                    CreateGridRow(index);
                    object newId = ((DataGridViewComboBoxCell)dataGridViewTextList.Rows[index].Cells[(int)DataGridColumnIndex.Id]).Value;
                    if (newId != null)
                    {
                        TextTableObject.GetTextList().Add(int.Parse(newId.ToString()), text);
                    }
                }
                dataGridViewTextList.Rows[index].Cells[(int)DataGridColumnIndex.Text].Value = text;
                index++;
            }
        }

        /// <summary>
        /// Clears the row's ID in the working table before removing the row, so GetUsableID offers
        /// that ID again.
        /// </summary>
        private void DeleteGridRow(int row)
        {
            int id = int.Parse(((DataGridViewComboBoxCell)dataGridViewTextList.Rows[row].Cells[(int)DataGridColumnIndex.Id]).Value.ToString());
            TextTableObject.ClearText(id);
            dataGridViewTextList.Rows.RemoveAt(row);    
        }

        private void CreateGridRow(int row)
        {
            DataGridViewRow dataGridViewRow = GetGridRow();
            dataGridViewTextList.Rows.Add(dataGridViewRow);
            // The combo cell needs the row to be in the grid already, so the row is added before
            // the call.
            InitializeCombbox(row);
        }

        private DataGridViewRow GetGridRow()
        {
            DataGridViewRow dataGridViewRow = new DataGridViewRow
            {
                DefaultCellStyle = { BackColor = Color.White, ForeColor = SystemColors.ControlText, SelectionBackColor = Color.White, SelectionForeColor = SystemColors.ControlText },
                Resizable = DataGridViewTriState.False,
                Height = ComboboxHeight
            };
            return dataGridViewRow;
        }

        /// <summary>
        /// Initialize combobox, to make it compatible with extra load without focusing the cell from other dialog.
        /// </summary>
        private void InitializeCombbox(int row)
        {
            List<string> dataSource = new List<string>();
            for (int id = 1; id <= ComboboxMax; id++)
            {
                dataSource.Add(id.ToString());
            }
            ((DataGridViewComboBoxCell)dataGridViewTextList.Rows[row].Cells[(int)DataGridColumnIndex.Id]).DataSource = dataSource;
            List<string> usableIdList = GetUsableID();
            if (usableIdList.Count > 0)
            {
                ((DataGridViewComboBoxCell)dataGridViewTextList.Rows[row].Cells[(int)DataGridColumnIndex.Id]).Value = usableIdList[0].ToString();
            }
        }

        /// <summary>
        /// Returns, in ascending order as strings, the IDs from 1 to ComboboxMax that are not keys
        /// in the working table. For example, keys {1, 2, 4} give "3", "5", "6" and so on; an empty
        /// table gives every ID.
        /// </summary>
        private List<string> GetUsableID()
        {
            List<string> usableIDList = new List<string>();
            for (int id = 1; id <= ComboboxMax; id++)
            {
                usableIDList.Add(id.ToString());
                foreach (int usedID in TextTableObject.GetTextList().Keys)
                {
                    if (TextTableObject.GetTextList().ContainsKey(id))
                    {
                        usableIDList.Remove(id.ToString());
                        break;
                    }
                }
            }
            return usableIDList;
        }

        /// <summary>
        /// Validates and commits. Any exception thrown in the try block, including the two
        /// validation errors, is shown in a message box and the dialog stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Moving focus to the button ends any cell edit, so the grid values read below include
            // what was just typed.
            btnOK.Focus();

            try
            {
                if (IsIdDuplicated())
                {
                    throw new Exception(XmlResourceManager.GetMLString("TEXT_MANAGER_ERROR_1"));
                }

                // The working table is rebuilt from the visible rows; rows with empty text are
                // left out.
                TextTableObject.ClearAllTexts();
                int rows = dataGridViewTextList.Rows.GetRowCount(DataGridViewElementStates.Visible);
                for (int i = 0; i < rows; i++)
                {
                    if (string.IsNullOrEmpty((string)dataGridViewTextList.Rows[i].Cells[(int)DataGridColumnIndex.Text].Value))
                    {
                        continue;
                    }
                    int id = int.Parse(dataGridViewTextList.Rows[i].Cells[(int)DataGridColumnIndex.Id].Value.ToString());
                    string text = dataGridViewTextList.Rows[i].Cells[(int)DataGridColumnIndex.Text].Value.ToString();
                    // Too long a text selects the offending cell and aborts the commit before
                    // program.TextList is replaced.
                    if (IsAcceptableText(text))
                    {
                        TextTableObject.AddText(id, text);
                    }
                    else
                    {
                        dataGridViewTextList.Focus();
                        dataGridViewTextList[(int)DataGridColumnIndex.Text, i].Selected = true;
                        throw new Exception(XmlResourceManager.GetMLString("TEXT_MANAGER_ERROR_0"));
                    }           
                }

                RemoveEmptyColumn();

                SelectedRow = dataGridViewTextList.CurrentRow != null ? dataGridViewTextList.CurrentRow.Index + 1 : 0;

                // The program receives the working table itself, not a copy.
                program.TextList = this.TextTableObject;

                DialogResult = DialogResult.OK;
                isModified = true;
                Close();
            }
            catch (Exception exception)
            {
                string err = XmlResourceManager.GetMLString("IDS_ERROR");                
                MessageBox.Show(exception.Message, err, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Only the working copy is tidied; program.TextList is never assigned on this path.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            RemoveEmptyColumn();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Removes entries whose text is null or empty. The IDs are collected first so the
        /// collection is not changed while it is being enumerated.
        /// </summary>
        private void RemoveEmptyColumn()
        {
            List<int> idToBeRemovedList = new List<int>();
            foreach (int i in TextTableObject.GetTextList().Keys)
            {
                if (TextTableObject.GetTextList()[i] == null || TextTableObject.GetTextList()[i] == string.Empty)
                {
                    idToBeRemovedList.Add(i);
                }
            }

            foreach (int id in idToBeRemovedList)
            {
                TextTableObject.GetTextList().Remove(id);
            }
        }

        /// <summary>
        /// Selects every row whose ID already appeared above it and returns true if at least one
        /// did. For example, IDs 3, 5, 3 select the third row.
        /// </summary>
        private bool IsIdDuplicated()
        {
            int rows = dataGridViewTextList.Rows.GetRowCount(DataGridViewElementStates.Visible);
            bool isIdDuplicated = false;
            
            ArrayList idList = new ArrayList();

            for (int i = 0; i < rows; i++)
            {
                int id = int.Parse(dataGridViewTextList.Rows[i].Cells[(int)DataGridColumnIndex.Id].Value.ToString());
                if (idList.Contains(id))
                {
                    isIdDuplicated = true;
                    dataGridViewTextList.Focus();
                    dataGridViewTextList[(int)DataGridColumnIndex.Id, i].Selected = true;
                }
                else
                {
                    idList.Add(id);
                }
            }
            return isIdDuplicated;
        }

        /// <summary>
        /// Counts the text's bytes in CharacterSet, ignoring one trailing zero byte. For example,
        /// 48 bytes pass and 49 fail. Callers pass only non-empty text, so the byte array has at
        /// least one element.
        /// </summary>
        private bool IsAcceptableText(string text)
        {
            byte[] bytes = Encoding.GetEncoding(CharacterSet).GetBytes(text);
            int length = bytes[bytes.Length - 1] == 0 ? bytes.Length - 1 : bytes.Length;
            bool isAccaptableText = true;
            if (length > TextMax)
            {
                isAccaptableText = false;
            }

            return isAccaptableText;
        }

        /// <summary>
        /// Rebuilds the working table from the grid on each selection change, so GetUsableID sees
        /// the IDs currently shown. When an ID repeats, the first row wins, and a missing text
        /// becomes "".
        /// </summary>
        private void TextManagerDialog_SelectionChanged(object sender, EventArgs e)
        {
            int rows = dataGridViewTextList.Rows.GetRowCount(DataGridViewElementStates.Visible);
            TextTableObject.ClearAllTexts();
            int i = 0;
            try
            {
                for (i = 0; i < rows; i++)
                {
                    string id = ((DataGridViewComboBoxCell)dataGridViewTextList.Rows[i].Cells[(int)DataGridColumnIndex.Id]).Value.ToString();
                    string text = dataGridViewTextList.Rows[i].Cells[(int)DataGridColumnIndex.Text].Value != null ? dataGridViewTextList.Rows[i].Cells[(int)DataGridColumnIndex.Text].Value.ToString() : "";
                    if (!TextTableObject.GetTextList().ContainsKey(int.Parse(id)))
                    {
                        TextTableObject.GetTextList().Add(int.Parse(id), text);
                    }
                }
            }
            catch (ArgumentException)
            {
            }
        }

        private void TextManagerDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.FC6AMicroSmart, 883);
            }
            else
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.FT1A, 883);
            }
        }

        /// <summary>
        /// The grid reuses its editing control, so the handlers are removed before being added to
        /// keep each one attached only once. Only the text column's TextBox is hooked.
        /// </summary>
        private void dataGridViewTextList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox)
            {
                e.Control.TextChanged -= Control_TextChanged;
                e.Control.KeyDown -= Control_KeyDown;
                e.Control.TextChanged += new EventHandler(Control_TextChanged);
                e.Control.KeyDown += Control_KeyDown;
                textBoxControl = e.Control;
            }
        }

        /// <summary>
        /// Ctrl+Backspace deletes the selection if there is one, otherwise the single character
        /// before the caret. The key press is suppressed so the text box does not insert anything
        /// itself.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
                int index = ((DataGridViewTextBoxEditingControl)sender).SelectionStart;
                if (!string.IsNullOrEmpty(((DataGridViewTextBoxEditingControl)sender).SelectedText))
                {
                    ((DataGridViewTextBoxEditingControl)sender).SelectedText = "";
                }
                else if (index != 0)
                {
                    ((DataGridViewTextBoxEditingControl)sender).Text = ((DataGridViewTextBoxEditingControl)sender).Text.Remove(index - 1, 1);
                    ((DataGridViewTextBoxEditingControl)sender).SelectionStart = index - 1;
                }
            }
        }      

        /// <summary>
        /// Typing non-empty text into the last row appends a new row, up to ComboboxMax rows, so
        /// there is always a row ready below.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            string controlText = ((DataGridViewTextBoxEditingControl)sender).EditingControlFormattedValue as string;

            int currentRow = dataGridViewTextList.CurrentRow != null ? dataGridViewTextList.CurrentRow.Index : 0;
            int visibleRow = dataGridViewTextList.CurrentRow != null ? dataGridViewTextList.Rows.GetRowCount(DataGridViewElementStates.Visible) : 0;

            if (!string.IsNullOrEmpty(controlText) && 
                dataGridViewTextList.Rows[currentRow].Cells[(int)DataGridColumnIndex.Text].Selected && 
                currentRow + 1 == visibleRow && 
                visibleRow < ComboboxMax)
            {
                CreateGridRow(currentRow + 1);
            }
        }

        /// <summary>
        /// ID of the row recorded in SelectedRow after a successful OK; the one-based SelectedRow
        /// is converted back to a row index.
        /// </summary>
        public int TextIDOfSelectedRow
        {
            get
            {
                return int.Parse(((DataGridViewComboBoxCell)dataGridViewTextList.Rows[SelectedRow - 1].Cells[(int)DataGridColumnIndex.Id]).Value.ToString());
            }
        }

        /// <summary>
        /// Set to true only by a successful OK; callers can also set it.
        /// </summary>
        private bool isModified = false;

        public bool IsModified
        {
            get { return isModified; }
            set { isModified = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows cannot be added or deleted by the grid itself, so they appear and disappear only
        /// through the handlers above. KeyPreview lets the form see keys before the controls do.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            this.dataGridViewTextList = new DataGridViewEx();
            this.lblTextList = new LabelX();
            this.dataGridViewComboBoxColumn1 = new DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewId = new DataGridViewComboBoxColumn();
            this.dataGridViewText = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridViewTextList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new Point(324, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "TXT=SELECT_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(405, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // dataGridViewTextList
            // 
            this.dataGridViewTextList.AccessibleRole = AccessibleRole.None;
            this.dataGridViewTextList.AllowUserToAddRows = false;
            this.dataGridViewTextList.AllowUserToDeleteRows = false;
            this.dataGridViewTextList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewTextList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewTextList.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersCellStyle.BackColor = SystemColors.Control;
            columnHeadersCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            columnHeadersCellStyle.ForeColor = SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTextList.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.dataGridViewTextList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewTextList.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewId,
            this.dataGridViewText});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextList.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewTextList.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewTextList.Location = new Point(12, 38);
            this.dataGridViewTextList.Name = "dataGridViewTextList";
            this.dataGridViewTextList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeadersCellStyle.BackColor = SystemColors.Control;
            rowHeadersCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            rowHeadersCellStyle.ForeColor = SystemColors.WindowText;
            rowHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTextList.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.dataGridViewTextList.RowHeadersVisible = false;
            this.dataGridViewTextList.RowTemplate.Height = ComboboxHeight;
            this.dataGridViewTextList.ShowCellToolTips = false;
            this.dataGridViewTextList.Size = new Size(465, 230);
            this.dataGridViewTextList.TabIndex = 0;
            this.dataGridViewTextList.SelectionChanged += new EventHandler(this.TextManagerDialog_SelectionChanged);
            this.dataGridViewTextList.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridViewTextList_EditingControlShowing);
            // 
            // lblTextList
            // 
            this.lblTextList.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblTextList.Location = new Point(12, 10);
            this.lblTextList.Name = "lblTextList";
            this.lblTextList.Size = new Size(155, 23);
            this.lblTextList.TabIndex = 3;
            this.lblTextList.Tag = "TXT=TEXT_MANAGER_LIST;";
            this.lblTextList.Text = "Text &List:";
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewComboBoxColumn1.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dataGridViewComboBoxColumn1.Frozen = true;
            this.dataGridViewComboBoxColumn1.HeaderText = "ID";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewComboBoxColumn1.Width = 62;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "Text";
            this.dataGridViewTextBoxColumn1.MaxInputLength = TextMax;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 300;
            // 
            // dataGridViewId
            // 
            this.dataGridViewId.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewId.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dataGridViewId.DisplayStyleForCurrentCellOnly = true;
            this.dataGridViewId.Frozen = true;
            this.dataGridViewId.HeaderText = "ID";
            this.dataGridViewId.Name = "dataGridViewId";
            this.dataGridViewId.Resizable = DataGridViewTriState.False;
            this.dataGridViewId.Width = 62;
            // 
            // dataGridViewText
            // 
            this.dataGridViewText.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewText.HeaderText = "Text";
            this.dataGridViewText.MaxInputLength = TextMax;
            this.dataGridViewText.Name = "dataGridViewText";
            this.dataGridViewText.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewText.Tag = "TXT=TEXT_MANAGER_HEADER_0";
            // 
            // TextManagerDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(392, 316);
            this.Controls.Add(this.lblTextList);
            this.Controls.Add(this.dataGridViewTextList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(500, 330);
            this.Name = "TextManagerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=TEXT_MANAGER;";
            this.Text = "TextManager";
            this.HelpButtonClicked += new CancelEventHandler(this.TextManagerDialog_HelpButtonClicked);
            ((ISupportInitialize)(this.dataGridViewTextList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
