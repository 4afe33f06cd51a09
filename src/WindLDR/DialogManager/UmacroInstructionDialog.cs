/*
 * Runs a modal editor for one call to a user-defined macro: the user picks a macro number from the
 * combo box, fills in one row per macro argument, and on OK the rows are checked, registered as
 * symbols and handed back through GetSymbolRef. Every grid rebuild uses the same order:
 * GetUmacroArgumentList sets argumentDeviceType and argumentDeviceNum, UpdateUmacroDataGridRow
 * creates the rows, SetUmacroTagNameAndCommentToDataGridView and SetDeviceDataToDataGridView fill
 * them, and SetInitialValue takes the snapshot that IsModifiedSetting compares against. The rows
 * are filled from arrayDeviceTagNames, which LoadSymbol seeds, GetDeviceDataFromDataGridView saves
 * into, and a change of macro number clears. An empty device tag cell shows the argument's type
 * text in gray, and that gray colour is what marks the cell as empty. Grid events add custom Tab
 * navigation, live tag lookup while typing, and a 255-byte limit on comments.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    public partial class UmacroInstructionDialog : Form
    {
        /// <summary>
        /// Receives the macro number shown now and returns, through the out parameter, the number
        /// that applies after the argument settings are edited; a false result leaves the grid
        /// untouched, and a negative out value is handled as a cancel.
        /// </summary>
        public delegate bool DelegateEditUserDefinedMacroArgument(int nowExternalMacroNo, out int afterExternalMacroNo);

        /// <summary>
        /// btnOk_Click calls this with instruction ID 1500 and a list whose entry 0 is empty, entry
        /// 1 holds the internal macro number, and entries from 2 on hold one operand per argument
        /// row, the same layout LoadSymbol reads.
        /// </summary>
        public delegate void getSymbolRef(List<OperandStruct> SymbolRef, int instructionID);

        /// <summary>
        /// While this is null, openUserDefinedMacroArgumentDialog returns false at once, so the
        /// Settings button changes nothing.
        /// </summary>
        public DelegateEditUserDefinedMacroArgument delegateEditUserDefinedMacroArgument = null;

        // Constants
        private static readonly int COLUMNS_ARGUMENT             = 0;
        /// <summary>
        /// These indexes must match the order in which the designer adds the columns to
        /// umacroGridView; if the columns are reordered there, every index here must change with
        /// them.
        /// </summary>
        private static readonly int COLUMNS_UMACRO_TAGNAME       = 1;
        private static readonly int COLUMNS_UMACRO_TAGCOMMENT    = 2;
        private static readonly int COLUMNS_DEVICE_TAGNAME       = 3;
        private static readonly int COLUMNS_TAGBUTTON            = 4;
        private static readonly int COLUMNS_ALOC_NO              = 5;
        private static readonly int COLUMNS_COMMENT              = 6;

        /// <summary>
        /// Gray is more than a display colour: IsEmptyTagNameCell treats any device tag cell with
        /// this fore colour as empty, so no real value may ever be drawn in it.
        /// </summary>
        private static readonly Color COLOR_STRING_PLACEHOLDER   = Color.Gray;
        private static readonly Color COLOR_STRING_NORMAL        = Color.Black;
        /// <summary>
        /// Only the look of a cell is set by this colour; whether a cell is editable depends on its
        /// ReadOnly flag, which is set separately each time.
        /// </summary>
        private static readonly Color COLOR_CELL_READONLY        = Color.Silver;
        private static readonly Color COLOR_CELL_EDITOK          = Color.White;

        private static readonly string MESSAGE_TITLE             = XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR");

        /// <summary>
        /// External number of the macro whose arguments fill the grid now, or NEW_UMACRONO.
        /// ChangeCmbMacroNo returns early when the selected item equals it, which stops the combo
        /// box from reloading itself when its selection is set from code.
        /// </summary>
        private int editingExternalMacroNo = NEW_UMACRONO;

        // DataGridView and editable elements
        protected string[] initialValueForTAG;
        /// <summary>
        /// Snapshots of the tag and comment columns, one entry per row, written by SetInitialValue
        /// after each rebuild and compared by IsModifiedSetting; both stay null until the first
        /// rebuild runs.
        /// </summary>
        protected string[] initialValueForComment;
        /// <summary>
        /// When set, btnOk_Click also builds the operand list and passes it here; when null,
        /// symbols are still registered but no list is sent.
        /// </summary>
        public  getSymbolRef GetSymbolRef;
        /// <summary>
        /// The text editing control shown most recently for any column; ProcessCmdKey uses it for
        /// Ctrl+A while it is visible.
        /// </summary>
        private TextBox tb;
        private bool isTagSymbol = false;
        /// <summary>
        /// Set by umacroGridView_EditBoxTextChange when text in the tag column changes;
        /// umacroGridView_CellEndEdit skips the tag-name processing while it is false.
        /// </summary>
        private bool operandModified = false;
        /// <summary>
        /// Editing control of the cell being edited in the tag or comment column; the handlers are
        /// attached in umacroGridView_EditingControlShowing and removed, with this field set to
        /// null, in umacroGridView_CellEndEdit.
        /// </summary>
        private DataGridViewTextBoxEditingControl dataGridViewTextBox = null;

        // Private variables
        private XMLResourceManager xmlResourceManager      = XMLResourceManager.Default;
        /// <summary>
        /// Replaced by the provider given to the constructor; all symbol lookups in this dialog go
        /// through the table selected by symbolTableID.
        /// </summary>
        private ITagProvider tagManager                    = new TagProvider();
        private int symbolTableID                          = -1;
        /// <summary>
        /// Row whose "..." button opened the tag editor; ShowSymbol writes the chosen symbol into
        /// this row and ignores it when it is out of range.
        /// </summary>
        private int selectRowIndex                         = -1;
        private ILadder ladder                             = null;
        /// <summary>
        /// Number of argument rows to create; UpdateUmacroDataGridRow caps it at 100.
        /// </summary>
        private int argumentDeviceNum                      = 0;
        /// <summary>
        /// Device type code for each argument, indexed by row; it supplies the placeholder text,
        /// the tooltip, the constant check and the type that btnOk_Click compares against.
        /// GetUmacroArgumentList replaces it with the macro's own array or with null.
        /// </summary>
        private int[] argumentDeviceType                   = new int[100];
        /// <summary>
        /// Tag name per argument row, with 100 slots to match the 100-row cap;
        /// SetDeviceDataToDataGridView reads it, and a null or empty entry gives a placeholder row.
        /// </summary>
        private string[] arrayDeviceTagNames               = null;
        /// <summary>
        /// Column and row of the current cell as recorded by umacroGridView_SelectionChanged;
        /// umacroGridView_CurrentCellChanged compares them with the new cell to decide where Tab
        /// navigation should go.
        /// </summary>
        private int preSelectionX                          = -1;
        private int preSelectionY                          = -1;

        /// <summary>
        /// Marks the "New User-defined Macro" combo item and a grid that has no macro loaded; real
        /// external numbers run from 0 to 255.
        /// </summary>
        private static readonly int NEW_UMACRONO = -1;

        /// <summary>
        /// Combo box item that pairs an external macro number with its display text; the combo box
        /// shows ToString, and SetPositionAndWidthCmbMacroNo measures DispValue.
        /// </summary>
        private class CmbMacroNoObject
        {
            public int ExternalMacroNo { set; get; }
            public string DispValue { set; get; }

            public CmbMacroNoObject(int argExternalMacroNo, string argDispValue)
            {
                this.ExternalMacroNo = argExternalMacroNo;
                this.DispValue = argDispValue;
            }

            public override string ToString()
            {
                return this.DispValue;
            }
        }

        /// <summary>
        /// The fields are set before InitializeComponent, and the column headers and input limits
        /// are set after it, because the columns exist only once it has run. The combo box starts
        /// with just the "new" item; the registered macros are added in
        /// UmacroInstructionDialog_Shown.
        /// </summary>
        public UmacroInstructionDialog(ITagProvider argTagManager, int argSymbolTableId, ILadder argLadder)
        {
            this.tagManager = argTagManager;
            this.symbolTableID = argSymbolTableId;
            this.ladder = argLadder;
            this.arrayDeviceTagNames = new string[100];
            InitializeComponent();

            // Assigns the labels to the each column.
            ((DataGridView)umacroGridView).Columns[COLUMNS_ARGUMENT].HeaderText         = xmlResourceManager.GetMLString("UMACRO_ARGUMENTS_0",     "Arguments");
            ((DataGridView)umacroGridView).Columns[COLUMNS_UMACRO_TAGNAME].HeaderText   = xmlResourceManager.GetMLString("TAG_ARGUMENT_0",           "Tag Name for Arguments");
            ((DataGridView)umacroGridView).Columns[COLUMNS_UMACRO_TAGCOMMENT].HeaderText= xmlResourceManager.GetMLString("COMMENT_ARGUMENT_0",       "Comment for Arguments");
            ((DataGridView)umacroGridView).Columns[COLUMNS_DEVICE_TAGNAME].HeaderText   = xmlResourceManager.GetMLString("TAG_NAME_0",               "Tag Name");
            ((DataGridView)umacroGridView).Columns[COLUMNS_ALOC_NO].HeaderText          = xmlResourceManager.GetMLString("ALLOCATION_NO_0",        "Device Address");
            ((DataGridView)umacroGridView).Columns[COLUMNS_COMMENT].HeaderText          = xmlResourceManager.GetMLString("COMMENT_0",              "Comment");
            ((DataGridViewTextBoxColumn)((DataGridView)umacroGridView).Columns[COLUMNS_DEVICE_TAGNAME]).MaxInputLength = 20;
            ((DataGridViewTextBoxColumn)((DataGridView)umacroGridView).Columns[COLUMNS_ALOC_NO]).MaxInputLength        = 20;
            ((DataGridViewTextBoxColumn)((DataGridView)umacroGridView).Columns[COLUMNS_COMMENT]).MaxInputLength         = 255;

            // Applies multi-languages.
            MultiLanguage.Default.UpdateStrings(this);

            // Adds operands to a combo box
            AddCmbMacroNoforNewMacro();
        }

        private void UmacroInstructionDialog_Shown(object sender, EventArgs e)
        {
            // When the current PLC type does not support user-defined macros, an error is shown
            // and the dialog is asked to close.
            if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                // Invalid combination
                MessageBox.Show(xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0",
                    "Instruction is invalid for this PLC"), MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

            // The combo box is rebuilt here, so whatever editingExternalMacroNo holds by now, for
            // example a number set by an earlier LoadSymbol call, is selected again by
            // UpdateCmbMacroNo.
            UpdateCmbMacroNo();
            this.cmbMacroNo.Focus();
        }

        /// <summary>
        /// Leaves the combo box holding only the "new" item, so index 0 always stands for
        /// NEW_UMACRONO in every list built on top of it.
        /// </summary>
        private void AddCmbMacroNoforNewMacro()
        {
            this.cmbMacroNo.Items.Clear();

            string newMessage = xmlResourceManager.GetMLString("UMACRO_NEW_0", "New User-defined Macro");
            this.cmbMacroNo.Items.Add(new CmbMacroNoObject(NEW_UMACRONO, newMessage));
        }

        /// <summary>
        /// Lists every registered macro in external-number order after the "new" item. When none
        /// exist, it selects the "new" item and rebuilds an empty grid directly; otherwise it
        /// selects editingExternalMacroNo, and any reload then happens through
        /// SelectedIndexChanged.
        /// </summary>
        private void UpdateCmbMacroNo()
        {
            AddCmbMacroNoforNewMacro();

            // Gets the user defined macros from the user defined macro list and lists the number, name in macro no combobox
            for (int loopExternalMacroNo = 0; loopExternalMacroNo < 256; ++loopExternalMacroNo)
            {
                // The ladder keys its macro list by internal number, so each external number from
                // 0 to 255 is converted before the lookup.
                int loopInternalMacroNo = DataClasses.UserDefineMacro.ConvertToInternalNo(loopExternalMacroNo);
                if (ladder.UserDefineMacroInfoList.ContainsKey(loopInternalMacroNo))
                {
                    IUserDefineMacro umacro = ladder.GetUserDefineMacro(loopInternalMacroNo);
                    // An external number 3 for a macro named Init is shown as "3 (Init)".
                    string dispValue = string.Format("{0} ({1})", loopExternalMacroNo, umacro.Name);
                    this.cmbMacroNo.Items.Add(new CmbMacroNoObject(loopExternalMacroNo, dispValue));
                }
            }

            // Selects initial value
            if (this.cmbMacroNo.Items.Count <= 1)
            {
                // Default to "New user-defined macro" when no user-defined macro that can be edited exists.
                this.cmbMacroNo.SelectedIndex = 0;
                // With NEW_UMACRONO, GetUmacroArgumentList sets argumentDeviceNum to 0, so this
                // sequence leaves the grid empty and the snapshot arrays at length 0.
                this.editingExternalMacroNo = NEW_UMACRONO;
                GetUmacroArgumentList(this.editingExternalMacroNo);
                UpdateUmacroDataGridRow(argumentDeviceNum);
                SetUmacroTagNameAndCommentToDataGridView(this.editingExternalMacroNo);
                SetDeviceDataToDataGridView();
                SetInitialValue();
            }
            else
            {
                // Changes the user-defined macro number to the set value when user-defined macros exist.
                ChangeCmbMacroNo(this.editingExternalMacroNo);
            }

            // Runs after every rebuild because the combo box width depends on its longest item
            // text.
            SetPositionAndWidthCmbMacroNo();
        }

        /// <summary>
        /// Selects the item whose external number matches by a linear search; when nothing matches,
        /// index 0 ("new") is chosen. A change of index raises SelectedIndexChanged, which leads to
        /// the ChangeCmbMacroNo overload without parameters.
        /// </summary>
        private void ChangeCmbMacroNo(int argExternalMacroNo)
        {
            int selectedIndex = 0;
            for (int i = 0; i < this.cmbMacroNo.Items.Count; i++)
            {
                int loopExternalMacroNo = ((CmbMacroNoObject)this.cmbMacroNo.Items[i]).ExternalMacroNo;
                if (argExternalMacroNo == loopExternalMacroNo)
                {
                    selectedIndex = i;
                }
            }
            this.cmbMacroNo.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Sizes the combo box to its widest item, limited by the room left between the label and
        /// the Settings button inside the grid's right margin, then lines up combo box and button
        /// after the label.
        /// </summary>
        private void SetPositionAndWidthCmbMacroNo()
        {
            // Since the width of the cmbMacroNo cannot be applied to when the design is automatically resized by binding attributes etc.,
            // manual adjustment must be performed on a form resize etc. 

            // Line length
            int lineLength = 0;
            using (Graphics graphics = cmbMacroNo.CreateGraphics())
            {
                foreach (CmbMacroNoObject cmbMacroNoObject in this.cmbMacroNo.Items)
                {
                    // Each display text is measured in the combo box font, so the width follows
                    // both the localized texts and the macro names.
                    lineLength = Math.Max(lineLength, (int)graphics.MeasureString(cmbMacroNoObject.DispValue, cmbMacroNo.Font).Width);
                }
                // A fixed margin of 30 pixels is added to the widest measured text.
                lineLength += 30;
            }

            // 10[px] is the space between the elements.
            int allowmentadWidthOfCmbMacroNo =
                this.ClientRectangle.Width - (lblMacroNo.Left + 1 //In Designer, when Left + 1 and Top, docking are displayed, not positioned properly.
                    + lblMacroNo.Width + 10 + 10
                    + btnArgument.Width
                    + (this.ClientRectangle.Width - umacroGridView.Right));

            // Leaves a 10-pixel gap on each side of the combo box: label, gap, combo box, gap,
            // Settings button.
            cmbMacroNo.Left = lblMacroNo.Right + 10;
            cmbMacroNo.Width = Math.Min(lineLength, allowmentadWidthOfCmbMacroNo);
            btnArgument.Left = cmbMacroNo.Right + 10;
        }

        // When the value of the combo box has changed
        private void cmbMacroNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the grid when the chosen macro differs from the one loaded; see the
            // parameterless ChangeCmbMacroNo.
            ChangeCmbMacroNo();
        }

        // The symbol has been loaded
        public void LoadSymbol(List<OperandStruct> a_OperandStructList, EnumDataTypes a_EDataType)
        {
            // Loads an existing instruction. Entry 1 of the operand list holds the internal macro
            // number as text and is converted to an external number; entries from 2 on hold the
            // arguments. The tag name of each argument is looked up by address in the symbol table
            // and stored in arrayDeviceTagNames for the rebuild below.
            int externalMacroNo = NEW_UMACRONO;
            // The first is a call source user-defined macro, and the second is after two number the a_OperandStructList is about the CALL device.
            if (a_OperandStructList != null && 0 < a_OperandStructList.Count)
            {
                ISymbolTable symbolTable;
                symbolTable = tagManager.GetSymbolTable(this.symbolTableID);

                // When the text is empty, the number stays NEW_UMACRONO; when int.TryParse fails,
                // it has already set the number to 0 and no conversion follows.
                string targetCallNumber = a_OperandStructList[1].AllocationNumber;
                if (!string.IsNullOrEmpty(targetCallNumber) &&
                    int.TryParse(targetCallNumber, out externalMacroNo))
                {
                    externalMacroNo = DataClasses.UserDefineMacro.ConvertToExternalNo(externalMacroNo);
                }

                // Argument i sits at operand index i + 2; for example, a list of 5 entries gives
                // arguments 0 to 2 at indexes 2 to 4.
                for (int i = 0; i < a_OperandStructList.Count - 2; ++i)
                {
                    int structIndex = 2 + i;
                    // Entries with field type 0 are skipped and keep their old slot value, which
                    // in a new dialog is null and becomes a placeholder row.
                    if (a_OperandStructList[structIndex].EnumOperandFieldType != 0)
                    {
                        arrayDeviceTagNames[i] = symbolTable.GetTagName(a_OperandStructList[structIndex].AllocationNumber);
                    }
                }
            }
            // This is set before the combo box selection changes so that the SelectedIndexChanged
            // path finds the same number and returns early; otherwise it would clear
            // arrayDeviceTagNames before the rebuild below could use them.
            this.editingExternalMacroNo = externalMacroNo;

            ChangeCmbMacroNo(this.editingExternalMacroNo);
            GetUmacroArgumentList(externalMacroNo);
            UpdateUmacroDataGridRow(argumentDeviceNum);
            SetUmacroTagNameAndCommentToDataGridView(this.editingExternalMacroNo);
            SetDeviceDataToDataGridView();
            SetInitialValue();
        }

        /// <summary>
        /// Fetches the argument types and count for a macro. For NEW_UMACRONO, an unregistered
        /// number or a macro without a type array, both are reset, so the later steps build no rows
        /// and never index the null array.
        /// </summary>
        private void GetUmacroArgumentList(int externalMacroNo)
        {
            if (externalMacroNo == NEW_UMACRONO)
            {
                this.argumentDeviceType = null;
                this.argumentDeviceNum = 0;
                return;
            }

            int internalMacroNo = DataClasses.UserDefineMacro.ConvertToInternalNo(externalMacroNo);
            if (!ladder.UserDefineMacroInfoList.ContainsKey(internalMacroNo))
            {
                this.argumentDeviceType = null;
                this.argumentDeviceNum = 0;
                return;
            }

            IUserDefineMacro userDefineMacro;
            userDefineMacro = ladder.GetUserDefineMacro(internalMacroNo);

            this.argumentDeviceType = userDefineMacro.ArgumentDeviceType;
            if (this.argumentDeviceType == null)
            {
                this.argumentDeviceNum = 0;
                return;
            }

            // The count may be larger than 100; UpdateUmacroDataGridRow caps the rows, and so how
            // far the type array is read.
            this.argumentDeviceNum = userDefineMacro.ArgumentNum;
        }

        // Get the device data from the data Grid
        private void GetDeviceDataFromDataGridView()
        {
            // Copies the tag name of each row back into arrayDeviceTagNames; placeholder rows are
            // stored as empty strings, so they come back as placeholders after a rebuild.
            for (int i = 0; i < ((DataGridView)umacroGridView).Rows.Count; ++i)
            {
                arrayDeviceTagNames[i] = this.GetTagNameCellValue(i);
            }
        }

        /// <summary>
        /// Fills the read-only columns that show the macro's own tag name and comment for each
        /// argument. The helper is asked for as many entries as there are rows, and missing or
        /// empty entries leave the empty strings set when the row was created.
        /// </summary>
        private void SetUmacroTagNameAndCommentToDataGridView(int externalMacroNo)
        {
            if (externalMacroNo == NEW_UMACRONO)
            {
                return;
            }

            int internalMacroNo = DataClasses.UserDefineMacro.ConvertToInternalNo(externalMacroNo);

            string[] listComment, listTag;
            TagProvider.GetUmacroTAGsAndCommentsFromSymbol(this.tagManager, internalMacroNo, ((DataGridView)umacroGridView).Rows.Count, out listTag, out listComment);

            for (int i = 0; i < ((DataGridView)umacroGridView).Rows.Count; ++i)
            {
                if (i < listTag.Length && !string.IsNullOrEmpty(listTag[i]))
                {
                    ((DataGridView)umacroGridView)[COLUMNS_UMACRO_TAGNAME, i].Value = listTag[i];
                }
                if (i < listComment.Length && !string.IsNullOrEmpty(listComment[i]))
                {
                    ((DataGridView)umacroGridView)[COLUMNS_UMACRO_TAGCOMMENT, i].Value = listComment[i];
                }
            }
        }

        /// <summary>
        /// Resolves each stored tag name against the symbol table and fills address and comment. A
        /// known tag also makes its comment editable with a white background; an argument type that
        /// takes constants keeps the typed text or shows the placeholder; any other entry only gets
        /// a read-only comment cell.
        /// </summary>
        private void SetDeviceDataToDataGridView()
        {
            ISymbolTable symbolTable;
            symbolTable = this.tagManager.GetSymbolTable(this.symbolTableID);

            for (int i = 0; i < ((DataGridView)umacroGridView).Rows.Count; ++i)
            {
                string tagName = arrayDeviceTagNames[i];
                string allocNo = string.Empty;
                string comment = string.Empty;
                // The row count is capped by argumentDeviceNum, which keeps this index inside the
                // type array that GetUmacroArgumentList stored.
                int    dataType = this.argumentDeviceType[i];

                // Valid tagname
                if (HelperFunctions.HandleTagNameTextChangeEvent(symbolTable,
                        ref tagName, ref allocNo, ref comment, null))
                {
                    this.SetTagNameCellValue(i, tagName);
                    ((DataGridView)umacroGridView)[COLUMNS_ALOC_NO, i].Value = allocNo;
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, i].Value = comment;

                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, i].Style.BackColor = COLOR_CELL_EDITOK;
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, i].ReadOnly = false;
                }
                // A constant
                else if (isConstantForDataType(dataType))
                {
                    // A null entry is passed as empty, which SetTagNameCellValue turns into the
                    // gray placeholder.
                    if (tagName == null)
                    {
                        SetTagNameCellValue(i, string.Empty);
                    }
                    else
                    {
                        SetTagNameCellValue(i, tagName);
                    }
                    ((DataGridView)umacroGridView)[COLUMNS_ALOC_NO, i].Value = allocNo;
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, i].Value = comment;

                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, i].Style.BackColor = COLOR_CELL_READONLY;
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, i].ReadOnly = false;
                }
                else
                {
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, i].Style.BackColor = COLOR_CELL_READONLY;
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, i].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Reports whether an argument type code accepts a constant; codes 17 to 21 are the ones
        /// that btnOk_Click maps to Bit, Integer, Long, Double and Float when it formats constants.
        /// </summary>
        private static bool isConstantForDataType(int dataType)
        {
            bool result = false;
            switch (dataType)
            {
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                    result = true;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds all rows for rowNum arguments. CurrentCellChanged is detached while the rows
        /// are cleared and added, so the navigation logic does not react to those changes, and the
        /// current cell is restored afterwards.
        /// </summary>
        private void UpdateUmacroDataGridRow(int rowNum)
        {
            int X = ((DataGridView)umacroGridView).CurrentCellAddress.X;
            int Y = ((DataGridView)umacroGridView).CurrentCellAddress.Y;
            ((DataGridView)umacroGridView).CurrentCellChanged -= new EventHandler(umacroGridView_CurrentCellChanged);

            // Adds cell.
            umacroGridView.SuspendLayout();
            ((DataGridView)umacroGridView).Rows.Clear();
            // A macro with 120 arguments gets 100 rows, the size of arrayDeviceTagNames and of the
            // initial argumentDeviceType array.
            if (100 < rowNum)
            {
                rowNum = 100;
            }
            if (0 < rowNum)
            {
                DataGridViewRow[] rows = new DataGridViewRow[rowNum];
                for (int i = 0; i < rowNum; ++i)
                {
                    // The tooltip reads "[Device Type]" followed by a new line and the argument's
                    // type text, and both the tag cell and the "..." button show it.
                    string deviceTypeMessage = string.Format("[{0}]\n{1}",
                        xmlResourceManager.GetMLString("ARGUMENT_SETTINGS_DIALOG_DEVICE_TYPE_0", "Device Type"),
                        GlobalFunctions.GetUserDefinedMacrArgumentString(argumentDeviceType[i]));

                    DataGridViewRow row = new DataGridViewRow();
                    // CreateCells gives the row one cell per grid column, so the column indexes
                    // and the button cell cast below follow the grid's column order.
                    row.CreateCells((DataGridView)umacroGridView);

                    // Labels rows A1, A2 and so on; btnOk_Click uses the same names in its error
                    // messages.
                    row.Cells[COLUMNS_ARGUMENT].Value = string.Format("A{0}", (i + 1)); 
                    row.Cells[COLUMNS_ARGUMENT].ReadOnly = true;

                    row.Cells[COLUMNS_UMACRO_TAGNAME].Value = string.Empty;
                    row.Cells[COLUMNS_UMACRO_TAGNAME].ReadOnly = true;
                    row.Cells[COLUMNS_UMACRO_TAGNAME].Style.BackColor = COLOR_CELL_READONLY;

                    row.Cells[COLUMNS_UMACRO_TAGCOMMENT].Value = string.Empty;
                    row.Cells[COLUMNS_UMACRO_TAGCOMMENT].Style.BackColor = COLOR_CELL_READONLY;
                    row.Cells[COLUMNS_UMACRO_TAGCOMMENT].ReadOnly = true;

                    // The overload that takes a row is used because the row is not in the grid
                    // yet; the cell shows the argument's type text in gray until a tag is set.
                    SetTagNameCellValue(row, i, string.Empty);
                    row.Cells[COLUMNS_DEVICE_TAGNAME].ReadOnly = false;
                    row.Cells[COLUMNS_DEVICE_TAGNAME].ToolTipText = deviceTypeMessage;

                    ((DataGridViewButtonCell)row.Cells[COLUMNS_TAGBUTTON]).Value = "...";
                    ((DataGridViewButtonCell)row.Cells[COLUMNS_TAGBUTTON]).ToolTipText = deviceTypeMessage;
                    ((DataGridViewButtonCell)row.Cells[COLUMNS_TAGBUTTON]).Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    row.Cells[COLUMNS_ALOC_NO].Value = string.Empty;
                    row.Cells[COLUMNS_ALOC_NO].Style.BackColor = COLOR_CELL_READONLY;
                    // Address and comment start read-only; SetDeviceDataToDataGridView and the
                    // text-change handler decide later which comment cells may be edited.
                    row.Cells[COLUMNS_ALOC_NO].ReadOnly = true;

                    row.Cells[COLUMNS_COMMENT].Value = string.Empty;
                    row.Cells[COLUMNS_COMMENT].Style.BackColor = COLOR_CELL_READONLY;
                    row.Cells[COLUMNS_COMMENT].ReadOnly = true;

                    rows[i] = row;
                }
                ((DataGridView)umacroGridView).Rows.AddRange(rows);
            }
            umacroGridView.ResumeLayout();
            // The new current cell may sit on a placeholder, so its selection text colour is set
            // before navigation is reattached.
            this.SetTextColorOfSelectingCellPlaceHolder();
            ((DataGridView)umacroGridView).CurrentCellChanged += new EventHandler(umacroGridView_CurrentCellChanged);

            // Unsets the focus from the editor
            if (X == -1 || Y == -1)
            {
                // With no earlier current cell, the first row's tag cell becomes current, which
                // puts editing where the user must type.
                if (((DataGridView)umacroGridView).RowCount > 0)
                {
                    ((DataGridView)umacroGridView).CurrentCell = ((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, 0];
                }
            }
            else
            {
                // The earlier cell address is restored only when that row still exists after the
                // rebuild.
                if (((DataGridView)umacroGridView).RowCount > Y)
                {
                    ((DataGridView)umacroGridView).CurrentCell = ((DataGridView)umacroGridView)[X, Y];
                }
            }
        }

        // When the OK button is clicked
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Runs in two passes: first every row is checked and the first bad row gets the focus;
            // only when all rows pass are symbols registered, the operand list built and handed to
            // GetSymbolRef, and the dialog closed.
            ISymbolTable symbols = tagManager.GetSymbolTable(this.symbolTableID);

            // -- check data --
            // macro no
            int externalMacroNo = ((CmbMacroNoObject)this.cmbMacroNo.SelectedItem).ExternalMacroNo;
            if (NEW_UMACRONO == externalMacroNo)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("UMACRO_USER_DEFINED_MACRO_ENTER_NUMBER_0", "Enter User-Defined Macro Number."), MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.cmbMacroNo.Focus();
                return;
            }
            int internalMacroNo = DataClasses.UserDefineMacro.ConvertToInternalNo(externalMacroNo);
            // A number still free in the ladder has no macro behind it, so it is rejected as not
            // registered.
            if (this.ladder.IsUserDefineMacroNumberAvailable(internalMacroNo))
            {
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("UMACRO_USER_DEFINED_MACRO_NOT_REGISTERED_0", "User-Defined Macro '{0}' is not registered."), externalMacroNo), MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.cmbMacroNo.Focus();
                return;
            }

            // device name and address
            int i;
            // i is declared outside the loop because after it, i < row count means a row failed,
            // and that row gets the focus.
            string message = string.Empty;
            for (i = 0; i < ((DataGridView)umacroGridView).Rows.Count; ++i)
            {
                string allocationNumber;
                allocationNumber = string.Format("A{0}", i + 1);

                // A placeholder counts as empty, because IsEmptyTagNameCell recognizes its gray
                // colour.
                if (((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, i].Value == null
                    || this.IsEmptyTagNameCell(i))
                {
                    message = xmlResourceManager.GetMLString("IDS_OPERAND_NOT_ASSIGNED",
                        "Operand is not assigned.");
                    break;
                }

                string tagName;
                tagName = ((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, i].Value.ToString();
                // A row passes this check when it holds a constant, a direct device address, or a
                // tag name found in the symbol table.
                if (GlobalFunctions.GetOperandType(tagName) != EnumOperandTypes.Constant
                    && ! GlobalFunctions.IsValidAllocationNumber(tagName)
                    && symbols.Find(tagName) == null)
                {
                    message = xmlResourceManager.GetMLString("IDS_TAGNAME_NOT_REGISTERED", "Tag name '{0}' is not registered.");
                    message = string.Format(message, tagName);
                    break;
                }
                // Constants are normalized through SetTextBoxValue before they are validated as
                // operands.
                if (GlobalFunctions.GetOperandType(tagName) == EnumOperandTypes.Constant)
                {
                    tagName = HelperFunctions.SetTextBoxValue(tagName.Trim());
                }

                // The kind of device in the address cell must equal the kind the argument expects;
                // timers and counters are first narrowed to their specific type, so the comparison
                // works at that level.
                string allocNo = ((DataGridView)umacroGridView)[COLUMNS_ALOC_NO, i].Value.ToString();
                EnumOperandTypes enumArgDeviceType = GlobalFunctions.GetUserDefinedMacrArgumentEnumOperandTypes(this.argumentDeviceType[i]);
                EnumOperandTypes enumEditDevceType = GlobalFunctions.GetOperandType(allocNo);
                if ( enumEditDevceType == EnumOperandTypes.Timer
                    || enumEditDevceType == EnumOperandTypes.Counter)
                {
                    enumEditDevceType = GlobalFunctions.GetTimerCounterType(allocNo);
                }
                if ( enumEditDevceType != enumArgDeviceType )
                {
                    message = string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0004", "{0} has an invalid device address."), allocationNumber);
                    break;
                }

                EnumDataTypes argDeviceEnumDataType = GlobalFunctions.GetUserDefinedMacrArgumentEnumDataTypes(this.argumentDeviceType[i]);
                TextBox tb = new TextBox();
                tb.Text = tagName;
                // The operand index is i + 2 because the first two operand slots are skipped; the
                // same offset is used in LoadSymbol and in the list built below.
                int index = GlobalFunctions.GetTagIndexFromOperandIndex(1500, i + 2, 0); // i + 2  UMACRO number is two skip
                TagOperand operand = HelperFunctions.GetTagOperand(1500, argDeviceEnumDataType, symbols, index, allocNo, false, -1, tb);
                // On a failed operand check the message is cleared, so this method shows no box of
                // its own and only moves the focus to the row.
                if (!HelperFunctions.ValidateOperands("UMACRO", 1500.ToString(), argDeviceEnumDataType, true, operand))
                {
                    message = string.Empty;
                    break;
                }
            }
            if (i < ((DataGridView)umacroGridView).Rows.Count)
            {
                if (message != string.Empty)
                {
                    MessageBox.Show(message, MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                ((DataGridView)umacroGridView).CurrentCell = ((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, i];
                return;
            }

            // -- update symbol references and get values --
            List<OperandStruct> structList = new List<OperandStruct>();
            HelperFunctions.RemoveSymbolReferences(symbols, structList);

            // Entry 0 stays empty and entry 1 carries the macro number, the layout LoadSymbol
            // expects when it reads the list back.
            structList.Add(new OperandStruct(EnumOperandFieldType.None, false, string.Empty));
            if (this.GetSymbolRef != null)
            {
                OperandStruct operandStruct = new OperandStruct();
                operandStruct.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
                // The internal number is stored, and LoadSymbol converts it back to the external
                // one.
                operandStruct.AllocationNumber = internalMacroNo.ToString();
                structList.Add(operandStruct);
            }

            // Add new symbols
            tagManager.AddNewSymbol(this.symbolTableID, externalMacroNo.ToString(), string.Empty, externalMacroNo.ToString(), true, (byte)EnumOperandFieldType.ConstantType, EnumOperandFieldType.ConstantType);
            // Second pass, reached only when all rows passed: every argument is registered as a
            // symbol and, when GetSymbolRef is set, becomes one operand.
            for (i = 0; i < ((DataGridView)umacroGridView).Rows.Count; ++i)
            {
                string operandTag     = GetTagNameCellValue(i);
                string operandAddress = null;
                string operandComment = null;

                // The lookup serves only to learn whether the text names a tag; tag, address and
                // comment are then read again from the cells, so values chosen in the grid are the
                // ones kept.
                bool isTag = HelperFunctions.HandleTagNameTextChangeEvent(symbols,
                    ref operandTag, ref operandAddress, ref operandComment, null);

                operandTag = GetTagNameCellValue(i);
                operandAddress = ((DataGridView)umacroGridView)[COLUMNS_ALOC_NO, i].Value.ToString();
                operandComment = ((DataGridView)umacroGridView)[COLUMNS_COMMENT, i].Value.ToString();

                // Constants are formatted for the data type that goes with the argument's type
                // code before they are registered.
                if (GlobalFunctions.GetOperandType(operandTag) == EnumOperandTypes.Constant)
                {
                    // A data type left at NoDataType means the argument's type does not take a constant,
                    // and no formatting is applied.
                    EnumDataTypes dataType = EnumDataTypes.NoDataType;
                    switch (this.argumentDeviceType[i])
                    {
                    case 17:    //	BOOL,			automatic
                        dataType = EnumDataTypes.Bit;
                        break;
                    case 18:    //	INT,			automatic
                        dataType = EnumDataTypes.Integer;
                        break;
                    case 19:    //	DINT,			automatic
                        dataType = EnumDataTypes.Long;
                        break;
                    case 20:    //	DWORD,			automatic
                        dataType = EnumDataTypes.Double;
                        break;
                    case 21:    //	REAL,			automatic
                        dataType = EnumDataTypes.Float;
                        break;
                    default:
                        break;
                    }

                    if (dataType != EnumDataTypes.NoDataType)
                    {
                        TextBox constantValue = new TextBox();
                        TextBox allocationNumber = new TextBox();
                        constantValue.Text = operandTag; allocationNumber.Text = operandAddress;
                        HelperFunctions.FormatConstantValue(isTag, constantValue, allocationNumber, dataType);
                        operandTag = constantValue.Text;
                        operandAddress = allocationNumber.Text;
                    }
                }
                // A text that is not a tag has its address registered as a constant symbol; a tag
                // is added or updated with its comment and marked as used.
                if (!isTag)
                {
                    tagManager.AddNewSymbol(this.symbolTableID, operandAddress, string.Empty, operandAddress, true, (byte)EnumOperandFieldType.ConstantType, EnumOperandFieldType.ConstantType);
                }
                else
                {
                    ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbols, operandTag, operandAddress, operandComment, true);
                    if (symbol != null)
                    {
                        symbol.SetIsUsed(true);
                    }
                }

                // Create structure for EditorForm to use for showing the Cross Ref Dialog
                if (GetSymbolRef != null)
                {
                    // A row whose tag text is empty still adds a default operand, so that entry i
                    // + 2 always belongs to argument row i.
                    OperandStruct operand = new OperandStruct();
                    if(operandTag != String.Empty)
                    {
                        operand.AllocationNumber = symbols.GetAllocationNumber(operandTag.Trim());
                        operand.EnumOperandFieldType = (isTag) ? EnumOperandFieldType.Tag : EnumOperandFieldType.ConstantType;
                    }
                    structList.Add(operand);
                }
            }

            if (GetSymbolRef != null)
            {
                // Hands the full list to the caller, with 1500 as the instruction ID.
                GetSymbolRef(structList, 1500);
            }

            this.Close();
        }
        
        // When the Cancel button is clicked
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // When at the "macro number combo box" event leave has occurred
        private void txtMacroNo_Leave(object sender, EventArgs e)
        {
            ChangeCmbMacroNo();
        }

        // When at the ""macro number combo box" event KeyPress has occurred
        private void txtMacroNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace get through; any other key is marked handled, so it never
            // reaches the text.
            if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9]") == false)
            {
                if (e.KeyChar != (char)Keys.Back)
                {
                    e.Handled = true;
                }
            }
        }

        // Gets new user-defined macro number
        // Returns the new user-defined macro number (external number) that has not been registered
        // Return null if there is no new user-defined macro number is available
        private int? GetNewExternalMacroNo()
        {
            // Returns the lowest external number from 0 to 255 that no macro uses; for example,
            // with 0 and 1 registered it returns 2, and with all 256 taken it returns null.
            int? externalMacroNo = null;
            for (int i = 0; i <= 255; ++i)
            {
                int internalMacroNo = DataClasses.UserDefineMacro.ConvertToInternalNo(i);
                if (!ladder.UserDefineMacroInfoList.ContainsKey(internalMacroNo))
                {
                    externalMacroNo = i;
                    break;
                }
            }
            return externalMacroNo;
        }

        // The user-defined macro number is changed, the user-defined macro argument is updated according to the changed user-defined macro.
        private void ChangeCmbMacroNo()
        {
            // Reloads the grid for the newly selected macro unless nothing needs to change; edits
            // in progress are confirmed before they are dropped.
            int externalMacroNo = ((CmbMacroNoObject)this.cmbMacroNo.SelectedItem).ExternalMacroNo;
            // The "new" item leaves the grid as it is; a number is assigned only through the
            // Settings button.
            if (externalMacroNo == NEW_UMACRONO)
            {
                // Waits until enter after has been entered number value.
                return;
            }

            // Returning here is what ends the chain started when code sets the combo box back to
            // the loaded macro.
            if (this.editingExternalMacroNo == externalMacroNo)
            {
                return;
            }

            // If the settings have been changed, confirms the update.
            if (this.editingExternalMacroNo != NEW_UMACRONO
                && this.IsModifiedSetting()
                && MessageBox.Show(xmlResourceManager.GetMLString("UMACRO_NUMBER_WARNING_MESSAGE_1",
                    "Current settings will be lost and the arguments list will be updated for the specified user-defined macro number. OK to continue?")
                    , MESSAGE_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                // Returns to the specified macro number when No is selected.
                this.ChangeCmbMacroNo(this.editingExternalMacroNo);
                return;
            }

            // Deletes the data for the tag name, which was saved to the array, when the user-defined macro number was changed.
            // Because the current settings have been lost.
            for (int i = 0; i < arrayDeviceTagNames.Length; ++i)
            {
                arrayDeviceTagNames[i] = null;
            }

            GetUmacroArgumentList(externalMacroNo);
            UpdateUmacroDataGridRow(this.argumentDeviceNum);
            SetUmacroTagNameAndCommentToDataGridView(externalMacroNo);
            SetDeviceDataToDataGridView();
            SetInitialValue();
            // Set only after the rebuild, so a reentrant selection change during it would still
            // see the old number.
            this.editingExternalMacroNo = externalMacroNo;
        }

        /// <summary>
        /// Needs SetInitialValue to have run first. A different row count always counts as
        /// modified; otherwise each row's tag text (a placeholder reads as empty) and comment text
        /// are compared with the snapshot.
        /// </summary>
        protected bool IsModifiedSetting()
        {
            if (this.initialValueForTAG.Length != ((DataGridView)umacroGridView).RowCount
                || this.initialValueForComment.Length != ((DataGridView)umacroGridView).RowCount)
            {
                return true;
            }

            bool result = false;
            for (int i = 0; i < ((DataGridView)umacroGridView).RowCount; ++i)
            {
                if (this.initialValueForTAG[i] != GetCellValue(COLUMNS_DEVICE_TAGNAME, i))
                {
                    result = true;
                    break;
                }
                if (this.initialValueForComment[i] != GetCellValue(COLUMNS_COMMENT, i))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        
        protected void SetInitialValue()
        {
            // Taken after each rebuild so that the rows as loaded count as unchanged.
            this.initialValueForTAG     = new string[((DataGridView)umacroGridView).RowCount];
            this.initialValueForComment = new string[((DataGridView)umacroGridView).RowCount];

            for (int i = 0; i < ((DataGridView)umacroGridView).RowCount; ++i)
            {
                this.initialValueForTAG[i]     = GetCellValue(COLUMNS_DEVICE_TAGNAME, i);
                this.initialValueForComment[i] = GetCellValue(COLUMNS_COMMENT, i);
            }
        }

        /// <summary>
        /// A cell counts as empty when the row is out of range, when its text is gray (the
        /// placeholder), or when its value is null or an empty string.
        /// </summary>
        protected bool IsEmptyTagNameCell(int rowIndex)
        {
            if (rowIndex < 0 || ((DataGridView)umacroGridView).Rows.Count <= rowIndex)
            {
                return true;
            }
            if (((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, rowIndex].Style.ForeColor == COLOR_STRING_PLACEHOLDER)
            {
                return true;
            }
            if (((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, rowIndex].Value == null
                || ((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, rowIndex].Value.ToString() == string.Empty)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An empty value puts the argument's type text in gray instead; afterwards the selection
        /// colour is refreshed in case this is the current cell.
        /// </summary>
        protected void SetTagNameCellValue(int rowIndex, string value)
        {
            if (value == null || value == string.Empty)
            {
                ((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, rowIndex].Style.ForeColor = COLOR_STRING_PLACEHOLDER;
                ((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, rowIndex].Value = GlobalFunctions.GetUserDefinedMacrArgumentString(argumentDeviceType[rowIndex]);
            }
            else
            {
                ((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, rowIndex].Style.ForeColor = COLOR_STRING_NORMAL;
                ((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, rowIndex].Value = value;
            }

            SetTextColorOfSelectingCellPlaceHolder();
        }

        /// <summary>
        /// Same rule for a row not yet added to the grid; there is no current cell to refresh for
        /// it.
        /// </summary>
        protected void SetTagNameCellValue(DataGridViewRow rowData, int rowIndex, string value)
        {
            if (value == null || value == string.Empty)
            {
                rowData.Cells[COLUMNS_DEVICE_TAGNAME].Style.ForeColor = COLOR_STRING_PLACEHOLDER;
                rowData.Cells[COLUMNS_DEVICE_TAGNAME].Value = GlobalFunctions.GetUserDefinedMacrArgumentString(argumentDeviceType[rowIndex]);
            }
            else
            {
                rowData.Cells[COLUMNS_DEVICE_TAGNAME].Style.ForeColor = COLOR_STRING_NORMAL;
                rowData.Cells[COLUMNS_DEVICE_TAGNAME].Value = value;
            }
        }

        /// <summary>
        /// Returns an empty string for placeholders, so callers never mistake the type text for a
        /// tag name.
        /// </summary>
        protected string GetTagNameCellValue(int rowIndex)
        {
            if (this.IsEmptyTagNameCell(rowIndex))
            {
                return string.Empty;
            }

            return ((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, rowIndex].Value.ToString();
        }

        /// <summary>
        /// Any exception, such as a null cell value on which ToString is called or an index out of
        /// range, gives an empty string, so the snapshot and modification checks always get text.
        /// </summary>
        protected string GetCellValue(int column, int row)
        {
            string value = string.Empty;
            try
            {
                if (column == COLUMNS_DEVICE_TAGNAME)
                {
                    value = this.GetTagNameCellValue(row);
                }
                else
                {
                    value = ((DataGridView)umacroGridView)[column, row].Value.ToString();
                }
            }
            catch
            {
                return string.Empty;
            }
            return value;
        }

        /// <summary>
        /// Runs the argument settings delegate and applies what it returns. A different number asks
        /// before edits are dropped and clears the stored tags; a negative number only refreshes
        /// the combo box. Otherwise the grid is rebuilt for the number returned, keeping the typed
        /// tags when the number did not change.
        /// </summary>
        private bool openUserDefinedMacroArgumentDialog(int externalMacroNo)
        {
            // Returns false if the initial argument is null
            if (delegateEditUserDefinedMacroArgument == null)
            {
                return false;
            }

            int newExternalMacroNo;
            if (!delegateEditUserDefinedMacroArgument(externalMacroNo, out newExternalMacroNo))
            {
                return false;
            }

            // This question is also asked when the dialog was entered from the "new" item, because
            // the number passed in is then the first free one rather than NEW_UMACRONO.
            if (externalMacroNo != newExternalMacroNo)
            {
                // If the settings have been changed, confirms the update.
                if (this.IsModifiedSetting()
                    && MessageBox.Show(xmlResourceManager.GetMLString("UMACRO_NUMBER_WARNING_MESSAGE_1",
                        "Current settings will be lost and the arguments list will be updated for the specified user-defined macro number. OK to continue?")
                        , MESSAGE_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }

                // Deletes the data for the tag name, which was saved to the array, when the user-defined macro number was changed.
                // Because the current settings have been lost.
                for (int i = 0; i < arrayDeviceTagNames.Length; ++i)
                {
                    arrayDeviceTagNames[i] = null;
                }
            }

            // When cancel is selected.
            if (newExternalMacroNo < 0)
            {
                UpdateCmbMacroNo();
                return true;
            }

            GetUmacroArgumentList(newExternalMacroNo);
            // Same number: the current tags are saved first, so the rebuild can keep them even if
            // the argument count or types have changed; slots beyond the new count stay in the
            // array and are not shown.
            if (externalMacroNo == newExternalMacroNo)
            {
                GetDeviceDataFromDataGridView();
            }
            UpdateUmacroDataGridRow(this.argumentDeviceNum);
            SetUmacroTagNameAndCommentToDataGridView(newExternalMacroNo);
            SetDeviceDataToDataGridView();
            SetInitialValue();
            // This is set before UpdateCmbMacroNo so that the rebuilt combo box selects this macro
            // and the SelectedIndexChanged this raises returns without a second reload.
            this.editingExternalMacroNo = newExternalMacroNo;

            if (((DataGridView)umacroGridView).RowCount > 0)
            {
                ((DataGridView)umacroGridView).CurrentCell = ((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, 0];
            }

            UpdateCmbMacroNo();

            return true;
        }

        /// <summary>
        /// Opens the argument settings for the selected macro; with the "new" item, the first free
        /// external number is used, and when none is free an error is shown instead.
        /// </summary>
        private void btnArgument_Click(object sender, EventArgs e)
        {
            int externalMacroNo = ((CmbMacroNoObject)this.cmbMacroNo.SelectedItem).ExternalMacroNo;
            if (externalMacroNo == NEW_UMACRONO)
            {
                int? newExternalMacroNo = GetNewExternalMacroNo();
                if (newExternalMacroNo == null)
                {   //This is an error indicating None available number
                    MessageBox.Show(xmlResourceManager.GetMLString("NO_OF_USERDEFINEMACROS_EXCEEDS_THE_MAX_LIMIT", "The number of user-defined macros exceeds the maximum.")
                        , MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                externalMacroNo = (int)newExternalMacroNo;
            }

            // Numbers of 256 and above are rejected, because external numbers only run from 0 to
            // 255.
            if (externalMacroNo >= 256)
            {
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("UMACRO_USER_DEFINED_MACRO_NOT_REGISTERED_0", "User-defined Macro '{0}' is not registered."), externalMacroNo), MESSAGE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.openUserDefinedMacroArgumentDialog(externalMacroNo);
        }
        
        /// <summary>
        /// A click on a "..." cell remembers its row and opens the tag editor as a modal dialog;
        /// the tag chosen there reaches ShowSymbol through the selectedTag callback.
        /// </summary>
        private void umacroGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == COLUMNS_TAGBUTTON)
            {
                this.selectRowIndex = e.RowIndex;

                TagNameEditor openForm = new TagNameEditor(tagManager, this.symbolTableID);
                openForm.selectedTag = new SelectedTag(ShowSymbol);
                openForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Writes the chosen symbol's tag name, address and comment into the remembered row; a null
        /// symbol or a row that no longer exists is ignored.
        /// </summary>
        private void ShowSymbol(ISymbol symbol, int symbolID)
        {
            if (symbol == null)
            {
                return;
            }

            if (this.selectRowIndex < 0 || this.selectRowIndex >= ((DataGridView)umacroGridView).Rows.Count)
            {
                return;
            }

            this.SetTagNameCellValue(this.selectRowIndex, symbol.GetTagName(false));
            ((DataGridView)umacroGridView)[COLUMNS_ALOC_NO, this.selectRowIndex].Value = symbol.GetAllocationNumber();
            ((DataGridView)umacroGridView)[COLUMNS_COMMENT, this.selectRowIndex].Value = symbol.GetComment();
        }

        /// <summary>
        /// Here X holds the row and Y the column, the reverse of their use elsewhere in this class.
        /// The grid can reuse its text editing control, so the handlers added here are removed
        /// again in umacroGridView_CellEndEdit to keep them from stacking up.
        /// </summary>
        private void umacroGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                int X = ((DataGridView)umacroGridView).CurrentCell.RowIndex;
                int Y = ((DataGridView)umacroGridView).CurrentCell.ColumnIndex;

                tb = (TextBox)e.Control;

                if (Y == COLUMNS_DEVICE_TAGNAME || Y == COLUMNS_COMMENT)
                {
                    if (X != -1)
                    {
                        dataGridViewTextBox = (DataGridViewTextBoxEditingControl)e.Control;
                        dataGridViewTextBox.TextChanged += new EventHandler(umacroGridView_EditBoxTextChange);
                        dataGridViewTextBox.KeyDown += new KeyEventHandler(umacroGridView_EditBoxKeyDown);
                    }
                }
                if (Y == COLUMNS_DEVICE_TAGNAME)
                {
                    TagDataGridView analyzer = new TagDataGridView();
                    // Only the tag column gets autocompletion; the comment column uses the same
                    // control without it.
                    analyzer.SetAutoCompleteCustomSource(tb);
                }
            }
        }

        /// <summary>
        /// Tag column: each keystroke resolves the text, fills address and comment, and makes the
        /// comment editable only for a known tag. Comment column: the text is cut to at most 255
        /// bytes in UTF-8. For example, 130 two-byte characters (260 bytes) lose three from the end
        /// to reach 127 characters (254 bytes), and MaxLength is then set to 127 so that further
        /// typing is blocked.
        /// </summary>
        private void umacroGridView_EditBoxTextChange(object sender, EventArgs e)
        {
            int X = ((DataGridView)umacroGridView).CurrentCell.RowIndex;
            int Y = ((DataGridView)umacroGridView).CurrentCell.ColumnIndex;

            if (Y == COLUMNS_DEVICE_TAGNAME && X != -1)
            {
                ISymbolTable symbolTable = this.tagManager.GetSymbolTable(this.symbolTableID);
                string tagName = dataGridViewTextBox.Text;
                string allocNo = string.Empty;
                string comment = string.Empty;
                int    dataType = this.argumentDeviceType[X];
                this.isTagSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable,
                    ref tagName, ref allocNo, ref comment, null);

                // The resolved name is written back, so the edit box shows the form the lookup
                // returned.
                dataGridViewTextBox.Text = tagName;
                ((DataGridView)umacroGridView)[COLUMNS_ALOC_NO, X].Value = allocNo;
                ((DataGridView)umacroGridView)[COLUMNS_COMMENT, X].Value = comment;

                // Both cases other than a known tag give a read-only silver comment cell, since
                // only a tag has a comment of its own to edit.
                if (this.isTagSymbol)
                {
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, X].Style.BackColor = COLOR_CELL_EDITOK;
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, X].ReadOnly = false;
                }
                else if (isConstantForDataType(dataType))
                {
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, X].Style.BackColor = COLOR_CELL_READONLY;
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, X].ReadOnly = true;
                }
                else
                {
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, X].Style.BackColor = COLOR_CELL_READONLY;
                    ((DataGridView)umacroGridView)[COLUMNS_COMMENT, X].ReadOnly = true;
                }

                operandModified = true;
            }
            else if (Y == COLUMNS_COMMENT && X != -1)
            {
                string currentText = null;
                byte[] encodedStringBytes = null;
                currentText = dataGridViewTextBox.Text;
                encodedStringBytes = Encoding.UTF8.GetBytes(currentText);

                if (encodedStringBytes.Length <= 255)
                {
                    return;
                }
                while (encodedStringBytes.Length > 255)
                {
                    currentText = currentText.Remove(currentText.Length - 1, 1);
                    encodedStringBytes = Encoding.UTF8.GetBytes(currentText);
                }
                dataGridViewTextBox.MaxLength = currentText.Length;
                dataGridViewTextBox.Text = currentText;

            }
        }

        /// <summary>
        /// Ctrl+Backspace is suppressed and replaced by deleting the selection or the one character
        /// before the caret; in the comment column a "\r\n" pair before the caret is removed
        /// together. Backspace and Ctrl+V reset MaxLength to 255, so text shortened by truncation
        /// can grow again and pasted text is cut afresh by the text-change handler.
        /// </summary>
        private void umacroGridView_EditBoxKeyDown(object sender, KeyEventArgs e)
        {
            int X = ((DataGridView)umacroGridView).CurrentCell.RowIndex;
            int Y = ((DataGridView)umacroGridView).CurrentCell.ColumnIndex;

            if (Y == COLUMNS_DEVICE_TAGNAME && X != -1)
            {
                if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
                {
                    e.SuppressKeyPress = true;

                    int nowPosition = dataGridViewTextBox.SelectionStart;
                    if (!string.IsNullOrEmpty(dataGridViewTextBox.SelectedText))
                    {
                        dataGridViewTextBox.SelectedText = "";
                    }
                    else
                    {
                        if (nowPosition != 0)
                        {
                            dataGridViewTextBox.Text = dataGridViewTextBox.Text.Remove(nowPosition - 1, 1);
                            dataGridViewTextBox.SelectionStart = nowPosition - 1;
                        }
                    }
                }
            }
            else if (Y == COLUMNS_COMMENT && X != -1)
            {
                if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
                {
                    e.SuppressKeyPress = true;

                    string lastChar = string.Empty;
                    int nowPosition = dataGridViewTextBox.SelectionStart;
                    if (!string.IsNullOrEmpty(dataGridViewTextBox.SelectedText))
                    {
                        dataGridViewTextBox.SelectedText = "";
                    }
                    else
                    {
                        if (nowPosition != 0)
                        {
                            if (nowPosition >= 2)
                            {
                                lastChar = dataGridViewTextBox.Text.Substring(nowPosition - 2, 2);
                            }
                            if (lastChar == "\r\n")
                            {
                                dataGridViewTextBox.Text = dataGridViewTextBox.Text.Remove(nowPosition - 2, 2);
                                dataGridViewTextBox.SelectionStart = nowPosition - 2;
                            }
                            else
                            {
                                dataGridViewTextBox.Text = dataGridViewTextBox.Text.Remove(nowPosition - 1, 1);
                                dataGridViewTextBox.SelectionStart = nowPosition - 1;
                            }
                        }

                    }
                    dataGridViewTextBox.MaxLength = 255;
                    return;
                }

                if (e.KeyCode == Keys.Back)
                {
                    dataGridViewTextBox.MaxLength = 255;
                    return;
                }

                if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
                {
                    dataGridViewTextBox.MaxLength = 255;
                    return;
                }
            }
        }

        private void umacroGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The placeholder is cleared when editing begins, so the user starts with an empty box
            // in normal colour instead of the type text.
            if (e.ColumnIndex == COLUMNS_DEVICE_TAGNAME)
            {
                if (this.IsEmptyTagNameCell(e.RowIndex))
                {
                    ((DataGridView)umacroGridView)[e.ColumnIndex, e.RowIndex].Value = string.Empty;
                    ((DataGridView)umacroGridView)[e.ColumnIndex, e.RowIndex].Style.ForeColor = COLOR_STRING_NORMAL;
                }
            }
        }

        /// <summary>
        /// Removes the edit handlers, then tidies the cell: a null comment becomes an empty string,
        /// an emptied tag cell gets its placeholder back, and a changed tag is normalized through
        /// ProcessTagName, with constants put through SetTextBoxValue.
        /// </summary>
        private void umacroGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == COLUMNS_DEVICE_TAGNAME || e.ColumnIndex == COLUMNS_COMMENT)
            {
                dataGridViewTextBox.TextChanged -= new EventHandler(umacroGridView_EditBoxTextChange);
                dataGridViewTextBox.KeyDown     -= new KeyEventHandler(umacroGridView_EditBoxKeyDown);
                dataGridViewTextBox = null;

                if (e.ColumnIndex == COLUMNS_COMMENT)
                {
                    if (((DataGridView)umacroGridView)[e.ColumnIndex, e.RowIndex].Value == null)
                    {
                        ((DataGridView)umacroGridView)[e.ColumnIndex, e.RowIndex].Value = string.Empty;
                    }
                }
                else if (e.ColumnIndex == COLUMNS_DEVICE_TAGNAME)
                {
                    if (this.IsEmptyTagNameCell(e.RowIndex))
                    {
                        this.SetTagNameCellValue(e.RowIndex, string.Empty);
                        return;
                    }

                    // Without a text change since operandModified was set, the tag text is left as
                    // it is.
                    if (! this.operandModified)
                    {
                        return;
                    }

                    // Gets the tag name cell value.
                    string tagName = this.GetTagNameCellValue(e.RowIndex);
                    tagName = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(this.symbolTableID), tagName);

                    if (GlobalFunctions.GetOperandType(tagName) == EnumOperandTypes.Constant)
                    {
                        tagName = HelperFunctions.SetTextBoxValue(tagName.Trim());
                    }

                    // Sends to the TAG name cell and updates the display.
                    this.SetTagNameCellValue(e.RowIndex, tagName);
                }
            }
        }

        private void UmacroInstructionDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The number passed to help is read from the DATA part of the form's Tag string.
            HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT)));
        }

        // Manage shortcut-keys
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 acts like the title-bar help button; Ctrl+A selects all text in the active edit
            // box only while that box is visible, and otherwise goes through normal key handling.
            switch (keyData)
            {
                case Keys.F1:
                    {
                        UmacroInstructionDialog_HelpButtonClicked(null, null);
                        return true;
                    }
                case Keys.Control | Keys.A:
                    {
                        if (tb != null && tb.Visible == true)
                        {
                            tb.SelectAll();
                            return true;
                        }
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void umacroGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // Redirects the current cell so that Tab and Shift+Tab move only between the tag name,
            // "..." and comment cells, wrapping to the previous or next row and out to the
            // Settings or OK button at either end. The current cell is set here rather than in the
            // handler because DataGridView does not allow the current cell to change while
            // CurrentCellChanged is still being raised.
            Action showHelpAction = new Action(() =>
            {
                int COLUMNS_TARGET;
                int COLUMNS_TARGET_TEMP = COLUMNS_COMMENT;
                int ROWS_TARGET_MAX = ((DataGridView)umacroGridView).RowCount - 1;

                int preSelectionY_temp = ((DataGridView)umacroGridView).CurrentCellAddress.Y;

                int X = ((DataGridView)umacroGridView).CurrentCellAddress.X;
                int Y = ((DataGridView)umacroGridView).CurrentCellAddress.Y;

                // Moving left from the tag column into the macro comment column goes to the
                // previous row's comment; on the first row the focus passes to the Settings button
                // instead.
                if (X == COLUMNS_UMACRO_TAGCOMMENT
                    && preSelectionX == COLUMNS_DEVICE_TAGNAME)
                {
                    //Go to Row-1 Comment
                    preSelectionY_temp--;
                    if (preSelectionY_temp < 0)
                    {
                        preSelectionY_temp = 0;
                        COLUMNS_TARGET = COLUMNS_ARGUMENT + 1; //+1 is Argument no focus
                        this.btnArgument.Focus();
                    }
                    else
                    {
                        COLUMNS_TARGET = COLUMNS_COMMENT;
                    }
                    ((DataGridView)umacroGridView).CurrentCell = ((DataGridView)umacroGridView)[COLUMNS_TARGET, preSelectionY_temp];
                    return;
                }

                // These two rules walk comment, "..." and comment by way of the read-only address
                // column, which is never left as the current cell.
                if (preSelectionX == COLUMNS_COMMENT
                    && X == COLUMNS_ALOC_NO)
                {
                    //Comment -> Tagbutton
                    ((DataGridView)umacroGridView).CurrentCell = ((DataGridView)umacroGridView)[COLUMNS_TAGBUTTON, Y];
                    return;
                }

                if (preSelectionX == COLUMNS_TAGBUTTON
                    && X == COLUMNS_ALOC_NO)
                {
                    //Tagbutton ->  TagComment
                    ((DataGridView)umacroGridView).CurrentCell = ((DataGridView)umacroGridView)[COLUMNS_COMMENT, Y];
                    return;
                }

                // Moving forward from a comment into the first columns goes to the tag cell of the
                // row reached; past the last row, the focus moves to the OK button.
                if (X <= COLUMNS_DEVICE_TAGNAME
                    && preSelectionX == COLUMNS_COMMENT)
                {
                    //Go to RowNext TagName
                    COLUMNS_TARGET = COLUMNS_DEVICE_TAGNAME;

                    // Moves the focus to the OK button past the last row.
                    if (preSelectionY_temp > ROWS_TARGET_MAX)
                    {
                        COLUMNS_TARGET = COLUMNS_TARGET_TEMP;
                        preSelectionY_temp = ROWS_TARGET_MAX;
                        this.btnOk.Focus();
                    }

                    ((DataGridView)umacroGridView).CurrentCell = ((DataGridView)umacroGridView)[COLUMNS_TARGET, preSelectionY_temp];
                    return;
                }

                // Any other landing on the argument, macro tag or address column is moved to the
                // tag cell of the same row.
                if (X < COLUMNS_DEVICE_TAGNAME 
                    || X == COLUMNS_ALOC_NO)
                {
                    //Comment -> device tagname
                    ((DataGridView)umacroGridView).CurrentCell = ((DataGridView)umacroGridView)[COLUMNS_DEVICE_TAGNAME, Y];
                    return;
                }
            });

            // Adjusts the current cell once the change has completed.
            if (this.Visible)
            {
                // The redirect runs only while the form is visible, which leaves the programmatic
                // changes made during construction and loading unredirected.
                this.BeginInvoke(showHelpAction);
            }
            this.SetTextColorOfSelectingCellPlaceHolder();
        }

        private void umacroGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Records the cell as it is now, which the deferred navigation in
            // umacroGridView_CurrentCellChanged compares against.
            preSelectionX = ((DataGridView)umacroGridView).CurrentCellAddress.X;
            preSelectionY = ((DataGridView)umacroGridView).CurrentCellAddress.Y;

            this.SetTextColorOfSelectingCellPlaceHolder();
        }

        /// <summary>
        /// A selected placeholder cell keeps its gray text while highlighted; otherwise the grid's
        /// default selection colour would make it look like a real tag name.
        /// </summary>
        protected void SetTextColorOfSelectingCellPlaceHolder()
        {
            if (((DataGridView)umacroGridView).CurrentCellAddress.X == COLUMNS_DEVICE_TAGNAME)
            {
                if (this.IsEmptyTagNameCell(((DataGridView)umacroGridView).CurrentCellAddress.Y))
                {
                    ((DataGridView)umacroGridView).CurrentCell.Style.SelectionForeColor = COLOR_STRING_PLACEHOLDER;
                }
                else
                {
                    ((DataGridView)umacroGridView).CurrentCell.Style.SelectionForeColor = COLOR_STRING_NORMAL;
                }
            }
        }

        private void UmacroInstructionDialog_Resize(object sender, EventArgs e)
        {
            // Recomputes the combo box width, because the space between the label and the Settings
            // button changes with the form width.
            SetPositionAndWidthCmbMacroNo();
        }
    }
}
