/*
 * Drives the key matrix grid of a dialog reached through IFASKeyMatrixTab. Each row is switched on
 * by a checkbox and then holds a first input, first output and first internal relay operand, plus
 * input and output quantities. SetKeyMatrixTab must run first: it labels the columns, orders the
 * button columns, adds five rows and creates the Graphics object that the Paint handler draws
 * with. Operand text typed into the three operand columns is normalised when the editing TextBox
 * loses focus. Clicking a non-empty button cell opens a TagNameEditor, and ShowSymbol writes the
 * chosen symbol into the matching operand cell, using the static row and column saved by the click
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    //Helper Class for FAS
    public class FASKeyMatrixTabCode
    {
        /// <summary>
        /// View interface for the dialog; all grid access goes through its DgvKeyMatrixSettings
        /// property.
        /// </summary>
        private IFASKeyMatrixTab fasDialog;
        /// <summary>
        /// Editing TextBox of the operand cell being edited; set in EditingControlShowing and read
        /// by the Leave handler.
        /// </summary>
        private TextBox txtAllocationNumber;
        /// <summary>
        /// Graphics created once in SetKeyMatrixTab from the grid and reused by every Paint call.
        /// </summary>
        Graphics dgvGraphicsObject;
        public TextBox tb;
        TagValidator tagValidator = TagValidator.Instance;
        /// <summary>
        /// Row and column of the last button click handled by CellClick; they are static, so every
        /// instance shares them, and ShowSymbol reads them after the editor closes.
        /// </summary>
        private static int currentGridRow = 0;
        private static int currentGridCell = 0;
        /// <summary>
        /// Display positions given to the three button columns in SetKeyMatrixTab.
        /// </summary>
        private static int IndexOfbtnFirstInput = 4;
        private static int IndexOfbtnFirstOutput = 6;
        private static int IndexOfbtnFirstInternalRelay = 8;
        /// <summary>
        /// Column index, not display position, from which CellClick treats a click as a button
        /// click; it is compared against e.ColumnIndex.
        /// </summary>
        private static int IndexOfbtnStart = 6;
        /// <summary>
        /// Tag Manager provider
        /// </summary>
        private ITagProvider tagManager = new TagProvider();
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// this is the build in FAS
        /// </summary>
        /// <param name="objDialog"></param>
        public FASKeyMatrixTabCode(IFASKeyMatrixTab objDialog,ITagProvider tagManagerProvider)
        {
            fasDialog = objDialog;
            // The provider passed in replaces the one made by the field initializer, so every tag
            // conversion and the tag editor use the caller's tag data.
            this.tagManager = tagManagerProvider;
        }
        //Method that sets EditOnEnter for the quantity columns of KeyMatrix Datagridview
        public void dgvKeyMatrixSettings_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // EditMode is grid-wide, so EditOnEnter stays set until CellLeave puts
                // EditOnKeystroke back when the user leaves one of these same two columns.
                if (fasDialog.DgvKeyMatrixSettings.CurrentCell.OwningColumn == fasDialog.DgvKeyMatrixSettings.Columns["colNumberOfInputs"] || fasDialog.DgvKeyMatrixSettings.CurrentCell.OwningColumn == fasDialog.DgvKeyMatrixSettings.Columns["colNumberofOutputs"])
                {
                    fasDialog.DgvKeyMatrixSettings.EditMode = DataGridViewEditMode.EditOnEnter;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //return back the EditMode to EditOnkeystroke
        public void dgvKeyMatrixSettings_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (fasDialog.DgvKeyMatrixSettings.CurrentCell.OwningColumn == fasDialog.DgvKeyMatrixSettings.Columns["colNumberOfInputs"] || fasDialog.DgvKeyMatrixSettings.CurrentCell.OwningColumn == fasDialog.DgvKeyMatrixSettings.Columns["colNumberofOutputs"])
                {
                    fasDialog.DgvKeyMatrixSettings.EditMode = DataGridViewEditMode.EditOnKeystroke;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //Operand allocation for first input, first output and first internal relay
        /// <summary>
        /// This event takes care of setting --> All input operand for First input and output operand for first output and Internal Relays in to FAS tables
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void txtAllocationNumber_Leave(object sender, EventArgs e)
        {
            try
            {
                // The raw text is stored first, so the cell keeps what was typed even when it is
                // empty and the method returns early.
                fasDialog.DgvKeyMatrixSettings.CurrentCell.Value = txtAllocationNumber.Text;

                string strOperand = txtAllocationNumber.Text;

                if (string.IsNullOrEmpty(strOperand))
                    return;

                // A bare number gets the prefix of its column: for example, 10 typed in
                // colFirstInput becomes the IDS_INPUT_CHARACTER string followed by 10. Text that
                // is not a whole number, such as a tag name, keeps its form here.
                if (GlobalFunctions.IsWholeNumber(strOperand))
                {
                    if (fasDialog.DgvKeyMatrixSettings.CurrentCell.OwningColumn == fasDialog.DgvKeyMatrixSettings.Columns["colFirstInput"])
                        strOperand = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER") + strOperand;
                    else if (fasDialog.DgvKeyMatrixSettings.CurrentCell.OwningColumn == fasDialog.DgvKeyMatrixSettings.Columns["colFirstOutput"])
                        strOperand = xmlResourceManager.GetMLString("IDS_OUTPUT_CHARACTER") + strOperand;
                    else if (fasDialog.DgvKeyMatrixSettings.CurrentCell.OwningColumn == fasDialog.DgvKeyMatrixSettings.Columns["colInternalRelay"])
                        strOperand = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + strOperand;
                }

                IMonitorOperand objOperand = new WindLDR.DataClasses.Online.MonitorOperand(strOperand);

                // The operand string is converted as an allocation number with the tag provider,
                // then formatted for display.
                objOperand.OperandString = HelperFunctions.ConvertAllocationNumber(tagManager, objOperand.OperandString);

                strOperand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(objOperand.OperandString);

                // When formatting yields "0", the upper-cased operand string from MonitorOperand
                // is kept instead.
                if (strOperand.Equals("0"))
                    strOperand = objOperand.OperandString.ToUpperInvariant();

                // Finally the text goes through ConvertTagName with the same provider, and the
                // result is written to both the TextBox and the cell.
                strOperand = HelperFunctions.ConvertTagName(tagManager, strOperand);

                txtAllocationNumber.Text = strOperand;
                fasDialog.DgvKeyMatrixSettings.CurrentCell.Value = txtAllocationNumber.Text;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Display text box in edit mode to each cell in FAS datagridview
        public void dgvKeyMatrixSettings_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only the three operand columns get the Leave and KeyDown handlers and tag
                // autocompletion.
                if (fasDialog.DgvKeyMatrixSettings.CurrentCell.OwningColumn == fasDialog.DgvKeyMatrixSettings.Columns["colFirstInput"]
                    || fasDialog.DgvKeyMatrixSettings.CurrentCell.OwningColumn == fasDialog.DgvKeyMatrixSettings.Columns["colFirstOutput"]
                    || fasDialog.DgvKeyMatrixSettings.CurrentCell.OwningColumn == fasDialog.DgvKeyMatrixSettings.Columns["colInternalRelay"])
                {
                    txtAllocationNumber = e.Control as TextBox;
                    // Removing each handler before adding it keeps a single subscription when the
                    // grid hands back the same TextBox for later edits; other TextBox columns have
                    // the Leave handler removed so they skip operand conversion.
                    txtAllocationNumber.Leave -= new EventHandler(txtAllocationNumber_Leave);
                    txtAllocationNumber.Leave += new EventHandler(txtAllocationNumber_Leave);
                    txtAllocationNumber.KeyDown -= new KeyEventHandler(txtAllocationNumber_KeyDown);
                    txtAllocationNumber.KeyDown += new KeyEventHandler(txtAllocationNumber_KeyDown);
                    //Autocompletion
                    tb = (TextBox)e.Control;
                    // A TagDataGridView is created here only to fill the TextBox's autocomplete
                    // source.
                    TagDataGridView v = new WindLDR.TagManager.TagDataGridView();
                    v.SetAutoCompleteCustomSource(tb);

                }
                else if (e.Control is TextBox)
                {
                    ((TextBox)e.Control).Leave -= new EventHandler(txtAllocationNumber_Leave);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        //Control + Backspace operation
        public void txtAllocationNumber_KeyDown(object sender, KeyEventArgs e)
        {

            // Ctrl+Backspace is handled here with the key press suppressed. It deletes the
            // selection if there is one, otherwise one character before the caret: "A12" with the
            // caret at 3 becomes "A1" with the caret at 2. With the caret at the start nothing is
            // removed.
            if (((e.KeyCode == Keys.Back) && (e.Modifiers == Keys.Control)))
            {
                e.SuppressKeyPress = true;

                int index = ((TextBox)sender).SelectionStart;
                if (!string.IsNullOrEmpty(((TextBox)sender).SelectedText))
                {
                    ((TextBox)sender).SelectedText = "";
                }
                else
                {
                    if (index != 0)
                    {
                        ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(index - 1, 1);
                        ((TextBox)sender).SelectionStart = index - 1;
                    }
                }
            }
        }
        //Method to check the Dirtiness of a Datagridview and is usecase is if checkedchanged holds it until i commit the transaction
        public void dgvKeyMatrixSettings_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // A checkbox change otherwise stays uncommitted until the cell loses focus;
                // committing while dirty raises CellValueChanged at once, so the row is enabled or
                // greyed straight away.
                if (fasDialog.DgvKeyMatrixSettings.IsCurrentCellDirty)
                {
                    fasDialog.DgvKeyMatrixSettings.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //Method to Enable or Disable chkbox associated with Key matrix active row.
        public void dgvKeyMatrixSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the checkbox column reacts, and the checkbox value of that row decides
                // whether the row's cells are enabled.
                if (fasDialog.DgvKeyMatrixSettings.Columns[e.ColumnIndex].Name == "colKeyMatrixSet")
                {
                    DataGridViewCheckBoxCell chkKeyMaterSet = (DataGridViewCheckBoxCell)fasDialog.DgvKeyMatrixSettings[e.ColumnIndex, e.RowIndex];
                    HandleKeyMatrixSetEnableDisable(chkKeyMaterSet, e.RowIndex);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Displays TagNameEditor that fills TagName back to datagridview cell for first Input,first Output and First internal relay
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgvKeyMatrixSettings_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) and columns with an index below IndexOfbtnStart are ignored.
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex >= IndexOfbtnStart)
                {
                    currentGridCell = e.ColumnIndex;
                    currentGridRow = e.RowIndex;
                    try
                    {
                        // HandleKeyMatrixSetEnableDisable sets disabled button cells to "", so
                        // clicks on rows that are switched off open nothing; any exception here,
                        // such as from a null Value, is swallowed.
                        if (fasDialog.DgvKeyMatrixSettings.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                        {
                            btnTagNameEditor_Click(sender, e);
                        }
                    }
                    catch (Exception ex) { }
                }
            }
        }
        //Helper method for Dgv_CellClick
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            // The local variable shadows the tagManager field, which is passed as this.tagManager.
            // ShowDialog blocks until the editor closes and needs fasDialog to be a Form at run
            // time.
            TagNameEditor tagManager = new TagNameEditor(this.tagManager,-1);
            tagManager.selectedTag += new SelectedTag(ShowSymbol);
            tagManager.ShowDialog((Form)fasDialog);
        }
        //Another method Helper method for Dgv_CellClick
        public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
        {
            // A null symbol writes nothing. The target is three columns left of the clicked button
            // column by index, so a click on column index 7 fills column index 4.
            if (symbol != null)
                fasDialog.DgvKeyMatrixSettings.Rows[currentGridRow].Cells[currentGridCell - 3].Value = symbol.GetTagName(false);
        }
        public void dgvKeyMatrixSettings_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a focus box round the current cell with the Graphics taken in
                // SetKeyMatrixTab; if there is no current cell nothing is drawn.
                if (fasDialog.DgvKeyMatrixSettings.CurrentCell == null)
                    return;
                int columnIndex = fasDialog.DgvKeyMatrixSettings.CurrentCell.ColumnIndex;
                int rowIndex = fasDialog.DgvKeyMatrixSettings.CurrentCell.RowIndex;
                Rectangle rect = fasDialog.DgvKeyMatrixSettings.GetCellDisplayRectangle(columnIndex, rowIndex, false);
                // Width and height are cut by one pixel so the right and bottom edges fall on the
                // cell's last pixels rather than on the next cell.
                rect.Width = rect.Width - 1;
                rect.Height = rect.Height - 1;
                ControlPaint.DrawFocusRectangle(dgvGraphicsObject, rect);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void SetKeyMatrixTab()
        {
            // The Graphics is made once here and kept for the Paint handler, so this call must
            // come before the grid paints the focus rectangle.
            dgvGraphicsObject = fasDialog.DgvKeyMatrixSettings.CreateGraphics();
            fasDialog.DgvKeyMatrixSettings.Columns["colKeyMatrixSet"].HeaderText = "";
            fasDialog.DgvKeyMatrixSettings.Columns["colFirstInput"].HeaderText = xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_INPUT");
            fasDialog.DgvKeyMatrixSettings.Columns["colNumberOfInputs"].HeaderText = xmlResourceManager.GetMLString("IDS_KEYMATRIX_QTY_INPUT");
            fasDialog.DgvKeyMatrixSettings.Columns["colFirstOutput"].HeaderText = xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_OUTPUT");
            fasDialog.DgvKeyMatrixSettings.Columns["colNumberofOutputs"].HeaderText = xmlResourceManager.GetMLString("IDS_KEYMATRIX_QTY_OUTPUT");
            fasDialog.DgvKeyMatrixSettings.Columns["colInternalRelay"].HeaderText = xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_IR");
            // DisplayIndex only moves the button columns on screen, to positions 4, 6 and 8; their
            // ColumnIndex, used by CellClick and ShowSymbol, stays the same.
            fasDialog.DgvKeyMatrixSettings.Columns["btnFirstInput"].DisplayIndex = IndexOfbtnFirstInput;
            fasDialog.DgvKeyMatrixSettings.Columns["btnFirstOutput"].DisplayIndex = IndexOfbtnFirstOutput;
            fasDialog.DgvKeyMatrixSettings.Columns["btnFirstInternalRelay"].DisplayIndex = IndexOfbtnFirstInternalRelay;
            // Exactly five rows are added, and the height is sized to show all five without
            // scrolling. For example, a 23-pixel header and 22-pixel rows give 23 + 5 × 22 + 2 =
            // 135; Rows[1] exists because of this Add.
            fasDialog.DgvKeyMatrixSettings.Rows.Add(5);

            fasDialog.DgvKeyMatrixSettings.Height = fasDialog.DgvKeyMatrixSettings.ColumnHeadersHeight + 5 * fasDialog.DgvKeyMatrixSettings.Rows[1].Height + 2;
        }
        /// <summary>
        /// Makes Gray color of the fields to that are disabled (do not participate in Keymatrix)
        /// </summary>
        /// <param name="dgvChkKeyMatrixSet"></param>
        /// <param name="row"></param>
        private void HandleKeyMatrixSetEnableDisable(DataGridViewCheckBoxCell dgvChkKeyMatrixSet, int row)
        {
            //if checkbox is checked
            if ((bool)dgvChkKeyMatrixSet.Value)
            {
                // For a checked row the five data cells become editable with Window backgrounds,
                // also as the selection colour, so selecting them shows no highlight.
                DataGridViewCell dgvAdditionalOutput = fasDialog.DgvKeyMatrixSettings["colFirstInput", row];
                DataGridViewCell dgvInReg = fasDialog.DgvKeyMatrixSettings["colNumberOfInputs", row];
                DataGridViewCell dgvCell = fasDialog.DgvKeyMatrixSettings["colFirstOutput", row];
                //Make all grid cells editable
                dgvAdditionalOutput.ReadOnly = dgvInReg.ReadOnly = dgvCell.ReadOnly = fasDialog.DgvKeyMatrixSettings["colNumberofOutputs", row].ReadOnly = fasDialog.DgvKeyMatrixSettings["colInternalRelay", row].ReadOnly = false;
                //Retain back original color
                dgvAdditionalOutput.Style.BackColor = dgvInReg.Style.BackColor = dgvCell.Style.BackColor = fasDialog.DgvKeyMatrixSettings["colNumberofOutputs", row].Style.BackColor = fasDialog.DgvKeyMatrixSettings["colInternalRelay", row].Style.BackColor = SystemColors.Window;
                //Retain back Orignal color When selected
                dgvCell.Style.SelectionBackColor = dgvInReg.Style.SelectionBackColor = dgvAdditionalOutput.Style.SelectionBackColor = fasDialog.DgvKeyMatrixSettings["colNumberofOutputs", row].Style.SelectionBackColor = fasDialog.DgvKeyMatrixSettings["colInternalRelay", row].Style.SelectionBackColor = SystemColors.Window;

                //Make all Button Cell on (ON means user can able to see ..)
                DataGridViewButtonCell dgvButtonCell1 = (DataGridViewButtonCell)fasDialog.DgvKeyMatrixSettings["btnFirstInput", row];
                // The button shows ".." in standard style; this non-empty value is what lets
                // CellClick open the tag editor.
                dgvButtonCell1.Value = "..";
                dgvButtonCell1.Style.BackColor = Color.Empty;
                dgvButtonCell1.Style.ForeColor = Color.Empty;
                dgvButtonCell1.FlatStyle = FlatStyle.Standard;
                dgvButtonCell1.ReadOnly = false;
                DataGridViewButtonCell dgvButtonCell2 = (DataGridViewButtonCell)fasDialog.DgvKeyMatrixSettings["btnFirstOutput", row];
                dgvButtonCell2.Value = "..";
                dgvButtonCell2.Style.BackColor = Color.Empty;
                dgvButtonCell2.Style.ForeColor = Color.Empty;
                dgvButtonCell2.FlatStyle = FlatStyle.Standard;
                dgvButtonCell2.ReadOnly = false;
                DataGridViewButtonCell dgvButtonCell3 = (DataGridViewButtonCell)fasDialog.DgvKeyMatrixSettings["btnFirstInternalRelay", row];
                dgvButtonCell3.Value = "..";
                dgvButtonCell3.Style.BackColor = Color.Empty;
                dgvButtonCell3.Style.ForeColor = Color.Empty;
                dgvButtonCell3.FlatStyle = FlatStyle.Standard;
                dgvButtonCell3.ReadOnly = false;
            }
            else
            {
                //re backup back original value so if checkbox is unchecked
                DataGridViewCell dgvCellAdditionalOutput = fasDialog.DgvKeyMatrixSettings["colFirstInput", row];
                // For an unchecked row the same five cells become read-only and Gainsboro, also as
                // the selection colour.
                DataGridViewCell dgvCellInReg = fasDialog.DgvKeyMatrixSettings["colNumberOfInputs", row];
                DataGridViewCell dgvCell = fasDialog.DgvKeyMatrixSettings["colFirstOutput", row];
                //Disable
                dgvCellAdditionalOutput.ReadOnly = dgvCellInReg.ReadOnly = dgvCell.ReadOnly = fasDialog.DgvKeyMatrixSettings["colNumberofOutputs", row].ReadOnly = fasDialog.DgvKeyMatrixSettings["colInternalRelay", row].ReadOnly = true;
                //Gray Color  for rows that not paricipate in Key matrix
                dgvCellAdditionalOutput.Style.BackColor = dgvCellInReg.Style.BackColor = dgvCell.Style.BackColor = fasDialog.DgvKeyMatrixSettings["colNumberofOutputs", row].Style.BackColor = fasDialog.DgvKeyMatrixSettings["colInternalRelay", row].Style.BackColor = Color.Gainsboro;
                //To retain back the Color when selected
                dgvCell.Style.SelectionBackColor = dgvCellInReg.Style.SelectionBackColor = dgvCellAdditionalOutput.Style.SelectionBackColor = fasDialog.DgvKeyMatrixSettings["colNumberofOutputs", row].Style.SelectionBackColor = fasDialog.DgvKeyMatrixSettings["colInternalRelay", row].Style.SelectionBackColor = Color.Gainsboro;

                //..Button becomes off
                DataGridViewButtonCell dgvButtonCell1 = (DataGridViewButtonCell)fasDialog.DgvKeyMatrixSettings["btnFirstInput", row];
                // An empty value removes the button text and makes CellClick skip this cell;
                // Silver fore and back colours with the flat style make the button look blank.
                dgvButtonCell1.Value = "";
                dgvButtonCell1.Style.BackColor = Color.Silver;
                dgvButtonCell1.Style.ForeColor = Color.Silver;
                dgvButtonCell1.FlatStyle = FlatStyle.Flat;
                dgvButtonCell1.ReadOnly = true;
                DataGridViewButtonCell dgvButtonCell2 = (DataGridViewButtonCell)fasDialog.DgvKeyMatrixSettings["btnFirstOutput", row];
                dgvButtonCell2.Value = "";
                dgvButtonCell2.Style.BackColor = Color.Silver;
                dgvButtonCell2.Style.ForeColor = Color.Silver;
                dgvButtonCell2.FlatStyle = FlatStyle.Flat;
                dgvButtonCell2.ReadOnly = true;
                DataGridViewButtonCell dgvButtonCell3 = (DataGridViewButtonCell)fasDialog.DgvKeyMatrixSettings["btnFirstInternalRelay", row];
                dgvButtonCell3.Value = "";
                dgvButtonCell3.Style.BackColor = Color.Silver;
                dgvButtonCell3.Style.ForeColor = Color.Silver;
                dgvButtonCell3.FlatStyle = FlatStyle.Flat;
                dgvButtonCell3.ReadOnly = true;
            }
        }
        /// <summary>
        /// Data Validation stuff
        /// </summary>
        public void ShowInvalidOperandMessage()
        {
            // Shows the localized IDS_UserSyntaxError_051 text under the IDS_Error title in a
            // modal error box with an OK button.
            String strMessage = xmlResourceManager.GetMLString("IDS_UserSyntaxError_051");
            String warningTitle = xmlResourceManager.GetMLString("IDS_Error");
            MessageBox.Show(strMessage, warningTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
