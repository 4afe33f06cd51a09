/*
 * Edits one XYFS instruction: a source operand in tag-name, allocation-number and comment boxes,
 * and a grid of X/Y operand pairs with 32 rows, or 5 on some PLC types. LoadSymbol fills both from
 * a saved operand list. Once the form is shown, tag-name text changes look up symbols, and
 * operandModified and updateCurrentCell keep the destination boxes and the selected grid cell in
 * step. OK checks the source, then validateDataGrid requires the points to fill the grid from the
 * top without gaps; the operand list is then rebuilt in source, X, Y order and passed to
 * GetSymbolRef. The instruction id comes from the form's Tag, written by SetInstructionType, and
 * the instruction name from the title text before '('. Graph plots the numeric pairs in a separate
 * modal window.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using System.Resources;
using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

using System.Text;
using WindLDR.Globals;

namespace WindLDR.DialogManager
{
    /**
    * @class XYFS
    * @brief This file implements the interfaces and implementation for XYFS dialog.
    *
    * Project: WindLDR
    */
    public partial class XYFS : Form {
        /// <summary>
        /// Identifies the symbol table fetched from tagManager on every lookup; all tag resolution
        /// in this dialog goes through that table.
        /// </summary>
        private int symbolTableId;
        private ITagProvider tagManager;
        /// <summary>
        /// Callback that receives the rebuilt operand list, the command and the chosen data type
        /// when OK succeeds.
        /// </summary>
        public getSymbolReferences GetSymbolRef;
        /// <summary>
        /// Operand list rebuilt on OK: its previous references are removed from the symbol table
        /// first, then it is cleared and refilled with the source operand followed by each
        /// non-empty grid cell in X, Y row order.
        /// </summary>
        private List<OperandStruct> symbolRefSource;
        /// <summary>
        /// Instruction command code; it selects extra data types in the constructor, is passed to
        /// operand lookup for the source, and is handed to GetSymbolRef.
        /// </summary>
        private int command;
        /// <summary>
        /// Result of HandleTagNameTextChangeEvent for the source box; on OK it chooses between
        /// CheckAndAddNewSymbol and adding a new INPUT symbol.
        /// </summary>
        private bool isSourceSymbol;
        private bool isDestinationSymbol;
        private int symbolSourceId;
        private int symbolDestinationId;
        /// <summary>
        /// Set by any tag-name text change and cleared on entering a tag box or changing the grid
        /// selection; CellEndEdit and txtTagName_Leave skip their normalizing when it is false, so
        /// text that was not edited is not reprocessed.
        /// </summary>
        private bool operandModified = false;
        private string sEditingTextControlValue;
        /// <summary>
        /// Editing text box of the grid cell being edited; tb_TextChanged mirrors it into
        /// txtDestinationTagName, and Ctrl+A selects all its text while it is visible.
        /// </summary>
        private TextBox tb = null;
        /// <summary>
        /// Number of grid rows created in the constructor: 32 by default and 5 for the PLC types
        /// listed there.
        /// </summary>
        private int xyNumberofPixel = 32;
        /// <summary>
        /// Prefix for row header captions, giving "P 0", "P 1" and so on.
        /// </summary>
        private string pixel = "P ";
        /// <summary>
        /// While false, destination tag-name text changes are not copied into the selected grid
        /// cell; CellEndEdit clears it while it writes the cell itself.
        /// </summary>
        private bool updateCurrentCell = true;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Comments per tag, used to fill the comment boxes and passed to CheckAndAddNewSymbol on
        /// OK. LoadSymbol keys entries by allocation number, and txtDestinationComment_Leave keys
        /// them by the current cell's text.
        /// </summary>
        private Hashtable htTagComments = new Hashtable();

        /// <summary>
        /// Builds the grid rows and the data type list; the rows exist before LoadSymbol runs,
        /// which fills cells by row index and stops at the last row.
        /// </summary>
        public XYFS(int command, int symbolTableID, ITagProvider tagManager) {
            InitializeComponent();
            this.tagManager = tagManager;
            this.symbolTableId = symbolTableID;
            this.command = command;
            symbolRefSource = new List<OperandStruct>();
            string[] arr = new string[3];
            // One empty value for each of the grid's two columns (X, Y): Mono's grid refuses a third.
            arr = new string[] { string.Empty, string.Empty };
            //DataGridView Settings
            if (GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.GX21 || GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.GX20 || GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.EM256
            || GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.GXLT10 || GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.GXLT20 || GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.EM256L
            || GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.EM256LT) {
                // On these PLC types the grid offers only five points, P 0 to P 4.
                this.xyNumberofPixel = 5;
            }
            //N Loads default number of indexes
            for (int ColumnIndex = 0; ColumnIndex < this.xyNumberofPixel; ColumnIndex++) {
                // Each row starts with empty strings rather than null, so later checks that
                // compare cell values with string.Empty treat these cells as empty.
                this.dgXYSet.Rows.Add(arr);
                this.dgXYSet.Rows[ColumnIndex].HeaderCell.Value = this.pixel + ColumnIndex.ToString();
            }
            // Default data types are always added; when command equals 1236, FillDataTypes is also
            // run on the combo box.
            DataTypeHelperFunctions.AddDefaultDataTypes(cbxDataType);
            if(1236 == command) {
                HelperFunctions.FillDataTypes(cbxDataType, command); 
            }

            // UpdateStrings runs last, so translated captions replace the designer text once all
            // controls exist.
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Hooks the editing text box whenever a grid cell enters edit mode, so typing is mirrored
        /// into the destination tag box and autocompletion is available. The handler is removed
        /// before it is added because the grid can reuse the same editing control; adding alone
        /// would stack one subscription per edit.
        /// </summary>
        private void XYDataGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            tb = new TextBox();
            if (e.Control is DataGridViewTextBoxEditingControl) {
                this.sEditingTextControlValue = ((DataGridViewTextBoxEditingControl)e.Control).Text;
                tb = (TextBox)e.Control;
                tb.TextChanged -= new EventHandler(this.tb_TextChanged);
                tb.TextChanged += new EventHandler(this.tb_TextChanged);
                WindLDR.TagManager.TagDataGridView tm = new WindLDR.TagManager.TagDataGridView();
                tm.SetAutoCompleteCustomSource(tb);
            }
        }

        /// <summary>
        /// Copying into txtDestinationTagName runs txtTagName_TextChanged once XYFS_Shown has
        /// attached it; that fills the allocation number and comment and sets operandModified, so
        /// CellEndEdit later normalizes the cell.
        /// </summary>
        protected void tb_TextChanged(object sender, EventArgs e) {
            if (tb != null) {
                this.txtDestinationTagName.Text = tb.Text;
            }
            this.sEditingTextControlValue = string.Empty;
        }

        /// <summary>
        /// Keeps the destination boxes in step with the selected cell: a non-empty cell copies its
        /// text into the tag-name box, and an empty one clears the boxes. operandModified is reset,
        /// so merely selecting a cell does not count as an edit.
        /// </summary>
        private void XYDataGrid_SelectionChanged(object sender, EventArgs e) {
            this.operandModified = false;
            if (this.dgXYSet.SelectedCells.Count == 0) {
                this.txtDestinationTagName.Text = string.Empty;
                this.txtDestinationAllocationNo.Text = string.Empty;
            }
            else if (this.dgXYSet.SelectedCells[0].Value.ToString().Length != 0) {
                if (this.dgXYSet.Rows[this.dgXYSet.SelectedCells[0].RowIndex].Cells[0].Value != null) {
                    this.txtDestinationTagName.Text = this.dgXYSet.SelectedCells[0].Value.ToString();
                }
            }
            else {
                this.txtDestinationTagName.Text = string.Empty;
                this.txtDestinationAllocationNo.Text = string.Empty;
            }
            LabelTextChange();
        }

        /// <summary>
        /// After a cell is edited, trims and normalizes its text, resolves it through
        /// ProcessTagName and writes the result back to both the cell and the destination tag box.
        /// Cells left unedited (operandModified false) are not touched, and a null value becomes an
        /// empty string so later string checks hold.
        /// </summary>
        private void dgXYSet_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (!this.operandModified) {
                return;
            }
            ISymbolTable symbolTable = this.tagManager.GetSymbolTable(this.symbolTableId);
            DataGridViewCell dataGridViewCell = dgXYSet.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (dataGridViewCell.Value == null || dataGridViewCell.Value.ToString().Length == 0) {
                if (dataGridViewCell.Value == null) {
                    dataGridViewCell.Value = string.Empty;
                }
                return;
            }

            // SetTextBoxValue receives the trimmed text, and its result is what ProcessTagName
            // then resolves.
            dataGridViewCell.Value = HelperFunctions.SetTextBoxValue(dataGridViewCell.Value.ToString().Trim());
            //We can get a new symbol created. in such cases txtDestinationTagName and dataGridViewCell should be
            //synched up. We will disable updation of data grid cell upon text change, instead we will manually
            //assign the value here.
            string tagName = HelperFunctions.ProcessTagName(symbolTable, dataGridViewCell.Value.ToString());
            // Writing the tag box would otherwise copy into SelectedCells[0] through
            // txtTagName_TextChanged; the flag suppresses that so only the edited cell is
            // assigned, and it is restored right after.
            updateCurrentCell = false;
            if (tagName != this.txtDestinationTagName.Text) {
                // ResetText first, so the following assignment is a change from empty.
                this.txtDestinationTagName.ResetText();
                this.txtDestinationTagName.Text = tagName;
            }
            // The cell takes the box's text, which now holds tagName whether or not it differed.
            dataGridViewCell.Value = this.txtDestinationTagName.Text;
            updateCurrentCell = true;
        }

        //Validate
        private bool validateDataGrid() {
            // row remembers the latest row with an empty cell and xyAllocation the latest row with
            // a filled one; a filled cell after any empty one fails with error 11, so points must
            // fill the grid from the top without gaps. Trace: X0 to Y1 filled and row 2 empty
            // gives row=2 and xyAllocation=1, which passes; if row 4's X were then filled, it
            // fails and selects row 2's Y cell.
            int row = -1;
            int xyAllocation = -1;
            string tagName = string.Empty;
            // The instruction name is the title text before '(', so the title must contain '('.
            string sInstructionName = this.Text.Substring(0, this.Text.IndexOf('('));
            // The instruction id comes from the data-text part of the form's Tag, which
            // SetInstructionType writes.
            int instructionId = Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT));
            // Scratch box used only to hand each cell's resolved text to CheckforUnregisteredTags.
            TextBoxX textBox = new TextBoxX();
            EnumDataTypes dataType = DataTypeHelperFunctions.GetDataType(this.cbxDataType);
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableId);
            for (int ColumnIndex = 0; ColumnIndex < this.dgXYSet.Rows.Count; ColumnIndex++) {
                //X
                if (this.dgXYSet.Rows[ColumnIndex].Cells[0] != null) {
                    if (this.dgXYSet.Rows[ColumnIndex].Cells[0].Value == null || this.dgXYSet.Rows[ColumnIndex].Cells[0].Value.Equals(string.Empty)) {

                        row = ColumnIndex;
                        // The cell in row index 1 must be filled: an empty X there fails at once,
                        // so at least two points are needed.
                        if (ColumnIndex == 1 && (this.dgXYSet.Rows[1].Cells[0].Value == null ||
                            this.dgXYSet.Rows[1].Cells[0].Value.ToString().Length == 0)) {
                            HelperFunctions.ShowError(11, string.Empty, string.Empty);
                            if (this.dgXYSet.Rows[1].Cells[0].Value == null) {
                                dgXYSet.Rows[1].Cells[0].Value = string.Empty;
                            }
                            this.dgXYSet.Rows[1].Cells[0].Selected = true;
                            return false;
                        }

                    }
                    else {
                        xyAllocation = ColumnIndex;
                        if (row > -1) {
                            HelperFunctions.ShowError(11, string.Empty, string.Empty);
                            if (this.dgXYSet.Rows[row].Cells[1].Value == null) {
                                dgXYSet.Rows[row].Cells[1].Value = string.Empty;
                            }
                            this.dgXYSet.Rows[row].Cells[1].Selected = true;
                            return false;
                        }
                        // For a filled X cell, a registered tag name is swapped for its allocation
                        // number, checked, and turned into an operand at position 2. The cell is
                        // then rewritten with the tag name of the symbol that CheckAndAddNewSymbol
                        // returns. The rewrite happens before ValidateOperands, so a later failure
                        // leaves the change in place.
                        if (this.dgXYSet.Rows[ColumnIndex].Cells[0] != null && this.dgXYSet.Rows[ColumnIndex].Cells[0].Value != null &&
                            this.dgXYSet.Rows[ColumnIndex].Cells[0].Value.ToString().Length != 0) {
                            string sTagName = string.Empty;
                            tagName = this.dgXYSet.Rows[ColumnIndex].Cells[0].Value.ToString();

                            // The symbol found by the cell text supplies the allocation number;
                            // text that matches no symbol is used as it stands.
                            ISymbol sym = symbolTable.Find(tagName);
                            if (sym != null)
                                tagName = sym.GetAllocationNumber();
                            textBox.Text = tagName;

                            //if the tag names belong to unregistered IO, then return with false
                            if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, textBox))
                            {
                                return false;
                            }
                            // The data type from the combo box applies to every cell.
                            TagOperand tagOperand = HelperFunctions.GetTagOperand(instructionId, dataType, symbolTable, 2, tagName, false, -1, null);
                            if (string.IsNullOrEmpty(tagOperand.AllocationNumber)) {
                                sTagName = sym.GetTagName(false);
                            }
                            else {
                                sTagName = tagOperand.AllocationNumber;
                            }
                            this.dgXYSet.Rows[ColumnIndex].Cells[0].Value = HelperFunctions.CheckAndAddNewSymbol(symbolTable, sTagName, tagOperand.AllocationNumber, null, true).GetTagName(false);
                            // Allocation numbers longer than one character that begin with "U" are
                            // cleared before validation, as LoadSymbol also does when it fills the
                            // boxes.
                            if (tagOperand.AllocationNumber.Length > 1 && tagOperand.AllocationNumber.Substring(0, 1).Equals("U")) {
                                tagOperand.AllocationNumber = string.Empty;
                            }
                            if (!HelperFunctions.ValidateOperands(sInstructionName, instructionId.ToString(), dataType, tagOperand)) {
                                dgXYSet.Rows[ColumnIndex].Cells[0].Selected = true;
                                return false;
                            }
                        }
                    }
                }
                else {
                    row = ColumnIndex;
                }

                //Y
                if (this.dgXYSet.Rows[ColumnIndex].Cells[1] != null && this.dgXYSet.Rows[ColumnIndex].Cells[1].Value != null) {
                    // Y cells follow the same steps as X, with operand position 3; a null Y value
                    // falls to the else below and marks the row as empty.
                    if (this.dgXYSet.Rows[ColumnIndex].Cells[1].Value == null || this.dgXYSet.Rows[ColumnIndex].Cells[1].Value.Equals(string.Empty)) {

                        row = ColumnIndex;
                        if (ColumnIndex == 1 && (this.dgXYSet.Rows[1].Cells[1].Value == null ||
                            this.dgXYSet.Rows[1].Cells[1].Value.ToString().Length == 0)) {
                            HelperFunctions.ShowError(11, string.Empty, string.Empty);
                            if (this.dgXYSet.Rows[1].Cells[1].Value == null) {
                                dgXYSet.Rows[1].Cells[1].Value = string.Empty;
                            }
                            this.dgXYSet.Rows[1].Cells[1].Selected = true;
                            return false;
                        }

                    }
                    else {
                        xyAllocation = ColumnIndex;
                        if (row > -1) {
                            HelperFunctions.ShowError(11, string.Empty, string.Empty);
                            if (this.dgXYSet.Rows[row].Cells[1].Value == null) {
                                dgXYSet.Rows[row].Cells[0].Value = string.Empty;
                            }
                            this.dgXYSet.Rows[row].Cells[0].Selected = true;
                            return false;
                        }
                        if (this.dgXYSet.Rows[ColumnIndex].Cells[1] != null &&
                            this.dgXYSet.Rows[ColumnIndex].Cells[1].Value != null && this.dgXYSet.Rows[ColumnIndex].Cells[1].Value.ToString().Length != 0) {
                            string strTagName_1 = string.Empty;
                            tagName = this.dgXYSet.Rows[ColumnIndex].Cells[1].Value.ToString();

                            ISymbol smt = symbolTable.Find(tagName);
                            if (smt != null)
                                tagName = smt.GetAllocationNumber();
                            textBox.Text = tagName;

                            //if the tag names belong to unregistered IO, then return with false
                            if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, textBox))
                            {
                                return false;
                            }
                            TagOperand tagOperand = HelperFunctions.GetTagOperand(instructionId, dataType, symbolTable, 3, tagName, false, -1, null);
                            if (string.IsNullOrEmpty(tagOperand.AllocationNumber)) {
                                strTagName_1 = smt.GetTagName(false);
                            }
                            else {
                                strTagName_1 = tagOperand.AllocationNumber;
                            }
                            this.dgXYSet.Rows[ColumnIndex].Cells[1].Value = HelperFunctions.CheckAndAddNewSymbol(symbolTable, strTagName_1, tagOperand.AllocationNumber, null, true).GetTagName(false);
                            if (tagOperand.AllocationNumber.Length > 1 && tagOperand.AllocationNumber.Substring(0, 1).Equals("U")) {
                                tagOperand.AllocationNumber = string.Empty;
                            }
                            if (!HelperFunctions.ValidateOperands(sInstructionName, instructionId.ToString(), dataType, tagOperand)) {
                                dgXYSet.Rows[ColumnIndex].Cells[1].Selected = true;
                                return false;
                            }
                        }
                    }
                }
                else {
                    row = ColumnIndex;
                }
            }
            // The last filled row must also have its Y cell filled; with no filled row at all,
            // xyAllocation stays -1 and the invalid-operand message is shown.
            if (xyAllocation <= -1 || this.dgXYSet.Rows[xyAllocation].Cells[1].Value == null || this.dgXYSet.Rows[xyAllocation].Cells[1].Value.Equals(string.Empty)) {
                string sError = this.xmlResourceManager.GetMLString("IDS_INVALID_OPERAND");
                string sTitle = this.xmlResourceManager.GetMLString("IDS_Error", "Error");
                MessageBox.Show(sError, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the selected cell in lblD1 as its column letter plus row index, so the Y column in
        /// row 3 gives "Y3"; with nothing selected it shows "X0".
        /// </summary>
        private void LabelTextChange() {
            string tagText;
            if (this.dgXYSet.SelectedCells.Count == 0) {
                tagText = "X0";
            }
            else {
                if (this.dgXYSet.SelectedCells[0].ColumnIndex == 0) {
                    tagText = "X";
                }
                else {
                    tagText = "Y";
                }
                tagText = tagText + this.dgXYSet.SelectedCells[0].RowIndex.ToString();
            }
            this.lblD1.Text = tagText;
        }

        /// <summary>
        /// Validates the source and then the grid; only when both pass does it rebuild
        /// symbolRefSource and hand it on. Any exception along the way is shown as a message and
        /// leaves the dialog open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {

            // Moving focus here runs the Leave handlers of the tag and comment boxes and ends grid
            // editing before the values are read.
            this.btnOk.Focus();
            try {
                if (!HelperFunctions.IsInstructionValidForPLC(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)))) {
                    string sMsg = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string sTitle = xmlResourceManager.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(sMsg, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Checks run in this order: PLC support, blank source, unregistered tags; each
                // failure shows its own message and returns.
                if (!HelperFunctions.CheckForBlankOperand(this.txtSourceTagName)) {
                    return;
                }
                string sInstructionName = this.Text.Substring(0, this.Text.IndexOf('('));
                EnumDataTypes dataType = DataTypeHelperFunctions.GetDataType(this.cbxDataType);
                ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableId);

                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, this.txtSourceTagName))
                {
                    return;
                }
                // A constant source is formatted into the allocation box before GetTagOperand
                // reads that box as operand position 1.
                HelperFunctions.FormatConstantValue(false, this.txtSourceTagName, this.txtSourceAllocationNo, dataType);
                TagOperand sourceOperand = HelperFunctions.GetTagOperand(command, dataType, symbolTable, 1, this.txtSourceAllocationNo.Text, false, -1, this.txtSourceTagName);
                if (sourceOperand.AllocationNumber.Equals(string.Empty) && this.txtSourceTagName.Text.Equals(string.Empty)) {
                    string sError = this.xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER").Replace("%s", sInstructionName);
                    string sTitle = this.xmlResourceManager.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(sError, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (!HelperFunctions.ValidateOperands(sInstructionName, command.ToString(), dataType, sourceOperand)) return;
                if (!validateDataGrid()) return;
                // References from the previously saved list are removed before the list is rebuilt
                // below.
                HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
                // A source that matched a symbol is looked up or added with its comment and marked
                // used; otherwise a new INPUT symbol is added from the allocation number text.
                if (this.isSourceSymbol) {
                    ISymbol source = HelperFunctions.CheckAndAddNewSymbol(symbolTable, this.txtSourceTagName.Text, this.txtSourceAllocationNo.Text, this.txtSourceComment.Text,true);
                    if (source != null) {
                        symbolSourceId = source.GetSymbolId();
                        source.SetIsUsed(true);
                    }
                }
                else {
                    symbolSourceId = this.tagManager.AddNewSymbol(this.symbolTableId, txtSourceAllocationNo.Text, string.Empty, txtSourceAllocationNo.Text.ToString(), true, 2, EnumOperandFieldType.INPUT);
                }
                symbolRefSource.Clear();
                // The list holds whatever AddEmptyOperandStruct adds, then the source, then X and
                // Y for each row; LoadSymbol reads the source at index 1 and the pairs from index
                // 2 on.
                HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, command);
                OperandStruct operandStruct;
                operandStruct  = new OperandStruct();
                operandStruct.EnumOperandFieldType = this.isSourceSymbol ? EnumOperandFieldType.OWNDEVICE : EnumOperandFieldType.INPUT;
                // With no allocation text, the allocation number is taken from the symbol table by
                // the trimmed tag name.
                if (txtSourceAllocationNo.Text.Equals(string.Empty)) {
                    operandStruct.AllocationNumber = symbolTable.GetAllocationNumber(txtSourceTagName.Text.Trim());
                }
                else {
                    operandStruct.AllocationNumber = txtSourceAllocationNo.Text;
                }
                symbolRefSource.Add(operandStruct);

                // Every non-empty cell becomes one OperandStruct carrying its symbol's allocation
                // number and type, and that symbol is marked used. Empty cells add nothing, so the
                // list runs X0, Y0, X1, Y1 up to the last filled row.
                for (int ColumnIndex = 0; ColumnIndex < this.dgXYSet.Rows.Count; ColumnIndex++) {

                    //X
                    if (this.dgXYSet.Rows[ColumnIndex].Cells[0] != null &&
                        this.dgXYSet.Rows[ColumnIndex].Cells[0].Value != null && this.dgXYSet.Rows[ColumnIndex].Cells[0].Value.ToString().Length != 0) {
                        string strTagName2 = this.dgXYSet.Rows[ColumnIndex].Cells[0].Value.ToString().Trim();
                        operandStruct = new OperandStruct();
                        ISymbol DestinationSymbol;
                        // A comment stored under this cell's text in htTagComments is passed on;
                        // otherwise null is passed.
                        if (htTagComments.Contains(this.dgXYSet.Rows[ColumnIndex].Cells[0].Value.ToString().Trim())) {
                            DestinationSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, strTagName2,
                                strTagName2, htTagComments[this.dgXYSet.Rows[ColumnIndex].Cells[0].Value.ToString().Trim()].ToString(), true);
                        }
                        else {
                            DestinationSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, strTagName2,
                                strTagName2, null, true);
                        }
                        operandStruct.AllocationNumber = DestinationSymbol.GetAllocationNumber();
                        operandStruct.EnumOperandFieldType = DestinationSymbol.GetSymbolType();
                        DestinationSymbol.SetIsUsed(true);

                        symbolRefSource.Add(operandStruct);
                    }

                    //Y
                    if (this.dgXYSet.Rows[ColumnIndex].Cells[1] != null &&
                        this.dgXYSet.Rows[ColumnIndex].Cells[1].Value != null && this.dgXYSet.Rows[ColumnIndex].Cells[1].Value.ToString().Length != 0) {
                        string strTagName2 = this.dgXYSet.Rows[ColumnIndex].Cells[1].Value.ToString().Trim();
                        operandStruct = new OperandStruct();
                        ISymbol DestinationSymbol;
                        if (htTagComments.Contains(this.dgXYSet.Rows[ColumnIndex].Cells[1].Value)) {
                            DestinationSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, strTagName2,
                                strTagName2, htTagComments[this.dgXYSet.Rows[ColumnIndex].Cells[1].Value].ToString().Trim(), true);
                        }
                        else {
                            DestinationSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, strTagName2,
                                strTagName2, null, true);
                        }
                        operandStruct.AllocationNumber = DestinationSymbol.GetAllocationNumber();
                        operandStruct.EnumOperandFieldType = DestinationSymbol.GetSymbolType();
                        DestinationSymbol.SetIsUsed(true);
                        symbolRefSource.Add(operandStruct);
                    }

                }
                // Without a delegate the rebuilt list is not passed on, but the dialog still
                // closes.
                if (GetSymbolRef != null) {
                    GetSymbolRef.Invoke(symbolRefSource, command, dataType);
                }
                this.Close();
            }
            catch(Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private bool ValidateConstantRange(string dataType, string instructionName, int rowIndex, int columnIndex) {
            string value = this.dgXYSet.Rows[rowIndex].Cells[columnIndex].Value.ToString();
            string sInstructionName = this.Text.Substring(0, this.Text.IndexOf('('));
            string sError = string.Empty;
            EnumDataTypes eType = DataTypeHelperFunctions.GetDataType(this.cbxDataType);
            return true;
        }

        private int AddSymbol(string tagName) {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableId);

            ISymbol symbolNew = symbolTable.Find(tagName);
            string allocationNumber = tagName;
            if (symbolNew == null) {
                if (tagName[0] == '$' && GlobalFunctions.IsWindLDRHexString(tagName)) {
                    allocationNumber = GlobalFunctions.GetHexaAllocationNumber(allocationNumber, false);
                }
                symbolNew = new TagManager.Symbol(tagName, string.Empty, allocationNumber, false, -1);
                symbolNew.SetSymbolType(EnumOperandFieldType.INPUT);
                symbolTable.Add(symbolNew);
                symbolNew = symbolTable.Find(tagName);
                return symbolNew.GetSymbolId();
            }
            return symbolNew.GetSymbolId();
        }

        /// <summary>
        /// Fills the dialog from a saved operand list: index 1 is the source, and the entries from
        /// index 2 alternate X and Y for rows 0, 1, 2 and so on. For example, six entries fill the
        /// source and rows 0 and 1. A null list leaves the boxes and grid as they are and only
        /// selects the data type.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> a_OperandStructList, EnumDataTypes a_eDataType) {
            this.htTagComments.Clear();
            //Reading allocation number & converting to symbol Id   
            ISymbol symbol = null;

            if (a_OperandStructList != null) {
                // The source boxes are filled only when the allocation number is found in the
                // symbol table.
                symbol = this.tagManager.GetSymbolTable(this.symbolTableId).Find(a_OperandStructList[1].AllocationNumber);
                //Assigning control caption
                if (symbol != null) {
                    this.txtSourceAllocationNo.Text = a_OperandStructList[1].AllocationNumber;
                    if (this.txtSourceAllocationNo.Text.Length > 1 && this.txtSourceAllocationNo.Text.Substring(0, 1).Equals("U")) {
                        this.txtSourceAllocationNo.Text = string.Empty;
                    }
                    this.txtSourceTagName.Text = symbol.GetTagName(false);
                    this.txtSourceComment.Text = symbol.GetComment();
                }
            }
            int gridRowCount = 0;
            int sSymbol = 2;
            while (a_OperandStructList != null && sSymbol < a_OperandStructList.Count) {
                // Entries beyond the grid's row count are ignored.
                if (gridRowCount >= this.dgXYSet.Rows.Count) {
                    break;
                }
                symbol = this.tagManager.GetSymbolTable(this.symbolTableId).Find(a_OperandStructList[sSymbol++].AllocationNumber);
                if (symbol != null) {
                    // Hashtable.Add throws on a duplicate key, so a tag used twice is stored once,
                    // with its first comment.
                    if (!htTagComments.ContainsKey(symbol.GetAllocationNumber())) {
                        htTagComments.Add(symbol.GetAllocationNumber(), symbol.GetComment());
                    }
                    this.dgXYSet.Rows[gridRowCount].Cells[0].Value = symbol.GetTagName(false);
                    // sSymbol is 3 only right after the first X entry is read, so the destination
                    // boxes show row 0's X symbol.
                    if (sSymbol == 3) {
                        this.txtDestinationAllocationNo.Text = symbol.GetAllocationNumber();
                        if (this.txtDestinationAllocationNo.Text.Length > 1 && this.txtDestinationAllocationNo.Text.Substring(0, 1).Equals("U")) {
                            this.txtDestinationAllocationNo.Text = string.Empty;
                        }
                        this.txtDestinationTagName.Text = symbol.GetTagName(false);
                        this.txtDestinationComment.Text = symbol.GetComment();
                    }
                }
                // A list that ends after an X entry leaves that row's Y cell unchanged.
                if (sSymbol < a_OperandStructList.Count) {
                    symbol = this.tagManager.GetSymbolTable(this.symbolTableId).Find(a_OperandStructList[sSymbol++].AllocationNumber);
                    if (symbol != null) {

                        if (!htTagComments.Contains(symbol.GetAllocationNumber())) {
                            htTagComments.Add(symbol.GetAllocationNumber(), symbol.GetComment());
                        }
                        this.dgXYSet.Rows[gridRowCount].Cells[1].Value = symbol.GetTagName(false);
                    }
                }
                // The row advances even when a symbol is not found, so an unknown entry leaves its
                // cell unchanged without shifting later pairs.
                gridRowCount++;
            }
            HelperFunctions.SelectDataType(cbxDataType, a_eDataType);
        }

        /// <summary>
        /// Plots the grid as a chart in a modal window. The chart is square, with a side equal to
        /// the form's client width minus 16, and is placed at (8, 8); the OK button sits 32 pixels
        /// above the bottom edge.
        /// </summary>
        private void btnGraph_Click(object sender, EventArgs e) {
            System.Data.DataTable myDataTable = this.createXYList();
            Form chartForm = createChartForm();
            ChartPanel.ChartControl chartControl = new ChartPanel.ChartControl(new System.Drawing.Size(chartForm.ClientRectangle.Width - 16, chartForm.ClientRectangle.Width - 16), myDataTable);
            Button chartButton = new Button();
            chartButton.Height = 24;
            chartButton.Text = "OK";
            chartButton.Click += new EventHandler(chartButton_Click);
            chartForm.Controls.Add(chartControl);
            chartControl.Location = new System.Drawing.Point(8, 8);
            chartForm.Controls.Add(chartButton);
            // Centres the button horizontally.
            chartButton.Location = new System.Drawing.Point(chartForm.ClientRectangle.Width / 2 - chartButton.Width / 2, chartForm.ClientRectangle.Height - 32);
            chartForm.ShowDialog();
        }

        /// <summary>
        /// Closes the chart form that owns the clicked button.
        /// </summary>
        private void chartButton_Click(object sender, EventArgs e) {
            ((Form)((Button)sender).Parent).Close();
        }

        /// <summary>
        /// Builds a fixed-size window whose client area keeps its default width and is 40 pixels
        /// taller than it is wide, leaving room under the square chart for the button.
        /// </summary>
        private static Form createChartForm() {
            var chartForm = new Form();
            chartForm.MaximizeBox = false;
            chartForm.MinimizeBox = false;
            chartForm.ShowInTaskbar = false;
            chartForm.StartPosition = FormStartPosition.CenterScreen;
            chartForm.FormBorderStyle = FormBorderStyle.FixedSingle;
            chartForm.ShowIcon = false;
            chartForm.ClientSize = new System.Drawing.Size(chartForm.ClientRectangle.Width, chartForm.ClientRectangle.Width + 40);
            XMLResourceManager xm = XMLResourceManager.Default;
            chartForm.Text = xm.GetMLString("GRAPH_1");
            return chartForm;
        }

        private System.Data.DataTable createXYList() {
            System.Data.DataTable xyList = createColumns();
            addXYData(xyList);
            return xyList;
        }

        /// <summary>
        /// Adds a point for each grid row whose X and Y both convert to float. Rows with an empty
        /// cell are skipped, and so is text that Convert.ToSingle rejects, such as a tag name,
        /// through the empty catch. For example, "1.5" and "20" give the point (1.5, 20).
        /// </summary>
        private void addXYData(System.Data.DataTable xyList) {
            foreach (System.Windows.Forms.DataGridViewRow row in dgXYSet.Rows) {
                try {
                    object xCell = row.Cells[0].Value;
                    object yCell = row.Cells[1].Value;
                    if (xCell != null && !string.IsNullOrEmpty(Convert.ToString(xCell)) && yCell != null && !string.IsNullOrEmpty(Convert.ToString(yCell))) {
                        System.Data.DataRow drow = xyList.NewRow();
                        drow[0] = Convert.ToSingle(xCell);
                        drow[1] = Convert.ToSingle(yCell);
                        xyList.Rows.Add(drow);
                        xyList.AcceptChanges();
                    }
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Two float columns, X first and then Y, which addXYData fills by index 0 and 1.
        /// </summary>
        private static System.Data.DataTable createColumns() {
            System.Data.DataTable myDataTable = new System.Data.DataTable();
            myDataTable.Columns.Add("XColumn", typeof(float));
            myDataTable.Columns.Add("YColumn", typeof(float));
            myDataTable.AcceptChanges();
            return myDataTable;
        }

        /// <summary>
        /// Event handler for text changed event of the tag name textbox
        /// </summary>
        private void txtTagName_TextChanged(object sender, EventArgs e) {
            // This handler is attached in XYFS_Shown. For either tag box,
            // HandleTagNameTextChangeEvent fills the matching allocation and comment boxes and
            // reports whether the text matched a symbol; a comment stored in htTagComments under
            // that allocation number then replaces the comment text.
            ISymbolTable symbolTable = this.tagManager.GetSymbolTable(this.symbolTableId);
            if (sender == this.txtSourceTagName) {
                this.isSourceSymbol = HelperFunctions.HandleTagNameTextChangeEvent(
                    symbolTable,                                                  // Symbol table
                    this.txtSourceTagName,                                        // Tag name textbox
                    this.txtSourceAllocationNo,                                   // Allocation number textbox
                    this.txtSourceComment,                                        // Comment textbox
                    null);                                                        // Checkbox
                string allocationNum = this.txtSourceAllocationNo.Text;
                if (!string.IsNullOrEmpty(allocationNum) && htTagComments.Contains(allocationNum)) {
                    this.txtSourceComment.Text = htTagComments[allocationNum].ToString();
                }
            }
            else if (sender == this.txtDestinationTagName) {
                this.isDestinationSymbol = HelperFunctions.HandleTagNameTextChangeEvent(
                    symbolTable,                                                  // Symbol table
                    this.txtDestinationTagName,                                   // Tag name textbox
                    this.txtDestinationAllocationNo,                              // Allocation number textbox
                    this.txtDestinationComment,                                   // Comment textbox
                    null);                                                        // Checkbox
                string allocationNum = this.txtDestinationAllocationNo.Text;
                if (!string.IsNullOrEmpty(allocationNum) && htTagComments.Contains(allocationNum)) {
                    this.txtDestinationComment.Text = htTagComments[allocationNum].ToString();
                }
                // The destination box also writes into the selected grid cell unless
                // updateCurrentCell is false.
                if (this.updateCurrentCell && this.dgXYSet.SelectedCells.Count != 0) {
                    this.dgXYSet.SelectedCells[0].Value = this.txtDestinationTagName.Text;
                }
            }
            // Any change marks the operand as edited, so Leave and CellEndEdit will normalize it.
            this.operandModified = true;
        }

        /// <summary>
        /// Event handler for leave event of the tag name text box.
        /// </summary>
        private void txtTagName_Leave(object sender, EventArgs e) {
            // Normalizes a tag box on leaving it, but only after an edit and only for non-empty
            // text: SetTextBoxValue is applied to the trimmed text, then ProcessTagName.
            if (!this.operandModified) {
                return;
            }
            ISymbolTable symbolTable = this.tagManager.GetSymbolTable(this.symbolTableId);
            TextBoxX textBox = sender as TextBoxX;
            if (textBox.Text.Equals(string.Empty)) {
                return;
            }
            textBox.Text = HelperFunctions.SetTextBoxValue(textBox.Text.ToString().Trim());

            string tagName = HelperFunctions.ProcessTagName(symbolTable, textBox.Text);
            if (tagName != textBox.Text) {
                // Reset first, so assigning the resolved name is a change from empty and runs
                // txtTagName_TextChanged again.
                textBox.ResetText();
                textBox.Text = tagName;
            }
        }

        /// <summary>
        /// Opens the tag editor modally; the chosen symbol comes back through ShowSourceSymbol.
        /// </summary>
        private void btnSourceTagNameEditor_Click(object sender, EventArgs e) {
            TagNameEditor tagNameEditor = new TagNameEditor(tagManager, symbolTableId);
            tagNameEditor.selectedTag = new SelectedTag(ShowSourceSymbol);
            tagNameEditor.ShowDialog(this);
        }

        private void btnDestinationTagEditor_Click(object sender, EventArgs e) {
            TagNameEditor tagNameEditor = new TagNameEditor(tagManager, symbolTableId);
            tagNameEditor.selectedTag = new SelectedTag(ShowDestinationSymbol);
            tagNameEditor.ShowDialog(this);
        }

        /// <summary>
        /// Fills the source boxes from a symbol picked in the tag editor, setting the tag name
        /// last, after the allocation number and comment. A null symbol changes nothing.
        /// </summary>
        public void ShowSourceSymbol(ISymbol symbol, int a_symbolSourceId) {
            if (symbol != null) {
                this.symbolSourceId = a_symbolSourceId;
                this.txtSourceComment.Text = symbol.GetComment();
                this.txtSourceAllocationNo.Text = symbol.GetAllocationNumber();
                this.txtSourceComment.Enabled = true;
                this.txtSourceTagName.Text = symbol.GetTagName(false);
                manageComments(symbol);
            }
        }

        /// <summary>
        /// Same as ShowSourceSymbol for the destination boxes; when a grid cell is selected, the
        /// tag-name change also lands in that cell through txtTagName_TextChanged.
        /// </summary>
        public void ShowDestinationSymbol(ISymbol symbol, int a_symbolSourceId) {
            if (symbol != null) {
                this.symbolDestinationId = a_symbolSourceId;
                this.txtDestinationComment.Text = symbol.GetComment();
                this.txtDestinationAllocationNo.Text = symbol.GetAllocationNumber();
                this.txtDestinationComment.Enabled = true;
                this.txtDestinationTagName.Text = symbol.GetTagName(false);
                manageComments(symbol);
            }
        }

        /// <summary>
        /// Pairs each tag box with its comment box and lets GlobalFunctions.ManageComments apply
        /// the symbol's comment by tag name.
        /// </summary>
        private void manageComments(ISymbol symbol) {
            Hashtable tagControls = new Hashtable();
            tagControls.Add(txtSourceTagName, txtSourceComment);
            tagControls.Add(txtDestinationTagName, txtDestinationComment);
            GlobalFunctions.ManageComments(symbol.GetTagName(false), symbol.GetComment(), tagControls);
        }

        /// <summary>
        /// The help topic is chosen by the instruction id in the form's Tag; any exception is
        /// swallowed, so failed help leaves the dialog as it is.
        /// </summary>
        private void XYFS_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), Globals.Enums.TextPart.DATA_TEXT)));
            }
            catch { }
        }

        /// <summary>
        /// F1 opens help the same way as the title bar button. Ctrl+A selects all text in the
        /// grid's editing box while that box is shown and otherwise falls through to base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            switch (keyData) {
                case Keys.F1:
                    XYFS_HelpButtonClicked(null, null);
                    return true;
                case Keys.Control | Keys.A:
                    if (tb != null && tb.Visible) {
                        tb.SelectAll();
                        return true;
                    }
                    return base.ProcessCmdKey(ref msg, keyData);
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Selecting all on entry and clearing operandModified means only typing done after
        /// entering counts as an edit for txtTagName_Leave.
        /// </summary>
        private void textBox_Enter(object sender, EventArgs e) {
            (sender as DevComponents.DotNetBar.Controls.TextBoxX).SelectAll();
            operandModified = false;
        }

        /// <summary>
        /// Stores the destination comment under the current cell's text, replacing any earlier
        /// entry; OK passes it on when that cell's text is looked up. A cell with empty text stores
        /// nothing.
        /// </summary>
        private void txtDestinationComment_Leave(object sender, EventArgs e) {
            if(dgXYSet.CurrentCell != null && dgXYSet.CurrentCell.Value.ToString().Length != 0) {
                if(htTagComments.Contains(dgXYSet.CurrentCell.Value.ToString())) {
                    htTagComments[dgXYSet.CurrentCell.Value.ToString()] = txtDestinationComment.Text;
                }
                else {
                    htTagComments.Add(dgXYSet.CurrentCell.Value.ToString(), txtDestinationComment.Text);
                }
            }
        }
        /// <summary>
        /// Copies a type choice into rdbtnOne. When it is checked, its Tag goes into the data-text
        /// part of the form's Tag, where OK, validateDataGrid and help read the instruction id.
        /// </summary>
        public void SetInstructionType(RadioButton value)
        {
            // Tag starts as an empty string so the ToString call below can run.
            if (this.Tag == null)
            {
                this.Tag = string.Empty;
            }

            this.rdbtnOne.Text = value.Text;
            this.rdbtnOne.Visible = value.Visible;
            this.rdbtnOne.Enabled = value.Enabled;
            this.rdbtnOne.Tag = value.Tag;
            this.rdbtnOne.Checked = value.Checked;
            if (this.rdbtnOne.Checked)
            {
                this.Tag = GlobalFunctions.SetTextPart(this.Tag.ToString(), this.rdbtnOne.Tag.ToString(), TextPart.DATA_TEXT);
                // The title is the type's text, "XYFS (XY Format Set)", as in the other instruction
                // dialogs: the checks name the instruction by the title's text before '('.
                this.Text = this.rdbtnOne.Text;
            }
        }

        /// <summary>
        /// Turns IME off for the focused box when the ladder preference asks for it.
        /// </summary>
        private void textBox_GotFocus(object sender, EventArgs e) {
            if (WindLDROptionsData.LadderPreferences.IsIMEDisabled) {
                (sender as TextBox).ImeMode = ImeMode.Disable;
            }
        }

        /// <summary>
        /// Ctrl+Backspace is handled by hand and the key is suppressed: a selection is deleted, or
        /// else one character before the caret, or both characters of a line break. Example:
        /// "ab\r\n" with the caret at 4 loses the break and leaves the caret at 2.
        /// </summary>
        private void txtDestinationComment_KeyDown(object sender, KeyEventArgs e) {

            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control) {
                e.SuppressKeyPress = true;
                string str = string.Empty;
                int idx = txtDestinationComment.SelectionStart;
                if (!string.IsNullOrEmpty(txtDestinationComment.SelectedText)) {
                    txtDestinationComment.SelectedText = "";
                }
                else if (idx != 0) {
                    if (idx >= 2) {
                        str = txtDestinationComment.Text.Substring(idx - 2, 2);
                    }

                    if (str == "\r\n") {
                        txtDestinationComment.Text = txtDestinationComment.Text.Remove(idx - 2, 2);
                        txtDestinationComment.SelectionStart = idx - 2;
                    }
                    else {
                        txtDestinationComment.Text = txtDestinationComment.Text.Remove(idx - 1, 1);
                        txtDestinationComment.SelectionStart = idx - 1;
                    }
                }
                // TextChanged may have lowered MaxLength to fit the byte limit; deleting or
                // pasting resets it to 255 characters so the text can grow again.
                txtDestinationComment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back) {
                txtDestinationComment.MaxLength = 255;
                return;
            }
            else if(e.KeyCode == Keys.V && e.Modifiers == Keys.Control) {
                txtDestinationComment.MaxLength = 255;
            }
        }

        /// <summary>
        /// Keeps the comment within 255 UTF-8 bytes by dropping characters from the end. Example:
        /// 100 characters of three bytes each make 300 bytes, so the text is trimmed to 85
        /// characters (255 bytes) and MaxLength is set to 85, which stops further typing.
        /// </summary>
        private void txtDestinationComment_TextChanged(object sender, EventArgs e) {
            string strValue = null;
            byte[] bytesUTF = null;
            strValue = txtDestinationComment.Text;
            bytesUTF = Encoding.UTF8.GetBytes(strValue);
            if (bytesUTF.Length > 255) {
                while (bytesUTF.Length > 255) {
                    strValue = strValue.Remove(strValue.Length - 1, 1);
                    bytesUTF = Encoding.UTF8.GetBytes(strValue);
                }
                txtDestinationComment.MaxLength = strValue.Length;
                txtDestinationComment.Text = strValue;
            }
        }

        /// <summary>
        /// Same Ctrl+Backspace and MaxLength handling as the destination comment box.
        /// </summary>
        private void txtSourceComment_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control) {
                e.SuppressKeyPress = true;
                string str = string.Empty;
                int idx = txtSourceComment.SelectionStart;
                if (!string.IsNullOrEmpty(txtSourceComment.SelectedText)) {
                    txtSourceComment.SelectedText = "";
                }
                else if (idx != 0) {
                    if (idx >= 2) {
                        str = txtSourceComment.Text.Substring(idx - 2, 2);
                    }

                    if (str == "\r\n") {
                        txtSourceComment.Text = txtSourceComment.Text.Remove(idx - 2, 2);
                        txtSourceComment.SelectionStart = idx - 2;
                    }
                    else {
                        txtSourceComment.Text = txtSourceComment.Text.Remove(idx - 1, 1);
                        txtSourceComment.SelectionStart = idx - 1;
                    }
                }
                txtSourceComment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back) {
                txtSourceComment.MaxLength = 255;
                return;
            }
            else if(e.KeyCode == Keys.V && e.Modifiers == Keys.Control) {
                txtSourceComment.MaxLength = 255;
            }
        }

        /// <summary>
        /// Same 255-byte UTF-8 trim as the destination comment box.
        /// </summary>
        private void txtSourceComment_TextChanged(object sender, EventArgs e) {
            string strValue = null;
            byte[] bytesUTF = null;
            strValue = txtSourceComment.Text;
            bytesUTF = Encoding.UTF8.GetBytes(strValue);
            if (bytesUTF.Length > 255) {
                while (bytesUTF.Length > 255) {
                    strValue = strValue.Remove(strValue.Length - 1, 1);
                    bytesUTF = Encoding.UTF8.GetBytes(strValue);
                }
                txtSourceComment.MaxLength = strValue.Length;
                txtSourceComment.Text = strValue;
            }
        }

        /// <summary>
        /// Ctrl+Backspace in a tag box is delegated to HandleKeyDownForTextBox; other keys behave
        /// normally.
        /// </summary>
        private void txtSourceTagName_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control) {
                HelperFunctions.HandleKeyDownForTextBox(this.txtSourceTagName, e);
            }
        }

        private void txtDestinationTagName_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control) {
                HelperFunctions.HandleKeyDownForTextBox(this.txtDestinationTagName, e);
            }
        }

        /// <summary>
        /// Attaches the tag-name TextChanged handlers only once the dialog is shown, so text set
        /// earlier, for example by LoadSymbol, does not run them or mark operands as edited.
        /// Removing each handler before adding it keeps one subscription per box.
        /// </summary>
        private void XYFS_Shown(object sender, EventArgs e) {
            LabelTextChange();
            this.txtSourceTagName.TextChanged -= new EventHandler(this.txtTagName_TextChanged);
            this.txtSourceTagName.TextChanged += new EventHandler(this.txtTagName_TextChanged);
            this.txtDestinationTagName.TextChanged -= new EventHandler(this.txtTagName_TextChanged);
            this.txtDestinationTagName.TextChanged += new EventHandler(this.txtTagName_TextChanged);
        }

    }//class ends
}//namespace ends
