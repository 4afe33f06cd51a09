/*
 * Edits one ZRN instruction of a ladder program in a modal form with two tabs: a device tab of
 * operand tag names with their looked-up addresses and comments, and a settings grid whose rows
 * follow the PLC-type function list. The constructor builds the instruction-number list, the mode
 * list and the grid in that order, because the handlers each step raises read what the earlier
 * steps built. LoadSymbol then fills the controls from saved operands and from CommunicationData.
 * While the form is open, grid edits and combo selections keep S4, D2 and the mode-1 rows shown or
 * hidden, with hidden values parked in each Setting cell's Tag. On OK both tabs are validated,
 * operand symbols are registered, and SaveSymbol passes an operand list and an eleven-slot
 * settings array to GetSymbolRef.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.Globals;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.TagManager;
using DevComponents.DotNetBar.Controls;
using WindLDR.UserControls;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// A modal dialog: InitializeComponent makes btnOK the AcceptButton and btnCancel the
    /// CancelButton, and btnCancel's DialogResult closes the form without running validation,
    /// SetSymbolData or SaveSymbol.
    /// </summary>
    public class ZRNDialog : Form
    {
        // Names this dialog gives to its instruction code and to the symbol property of a device.
        static class RungInstruction { public static class INSTNAME { public const int ZRN = Globals.Constants.CursorTypes.ZRN; } }
        /// <summary>
        /// Passed as the symbol property argument of AddNewSymbol, both for the instruction-number
        /// symbol in SaveSymbol and for operand symbols in SetSymbolData.
        /// </summary>
        static class SymbolProperties { public const int DEVICE = 2; }

        #region User Defined Enums
        /// <summary>
        /// Numbered from 0, while the instruction numbers shown start at 1. SaveSymbol and
        /// LoadSymbol map between them explicitly.
        /// </summary>
        private enum InstructionTypes
        {
            /// <summary>
            /// Only GetInstructionType, SetInsctructionType and the switches that branch on the
            /// result use these members; no code stores or casts their numeric value.
            /// </summary>
            ZRN1 = 0,
            ZRN2 = 1,
            ZRN3 = 2,
            ZRN4 = 3
        }

        /// <summary>
        /// The values are column positions in the grid and must follow the designer order
        /// colFunction, colDR, colSetting, colDescription.
        /// </summary>
        private enum Columns
        {
            Function = 0,
            DR = 1,
            Setting = 2,
            Description = 3
        }
        #endregion User Defined Enums

        #region Declaration(s)
        /// <summary>
        /// Every symbol-table lookup and registration in this dialog passes this ID, through
        /// tagManager or the tag picker.
        /// </summary>
        private int symbolTableID;
        /// <summary>
        /// The field initializer creates a TagProvider, and the constructor then replaces it with
        /// the provider passed in.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();
        /// <summary>
        /// The most recent grid text editor, filtered by NumbersOnly_TextChanged.
        /// </summary>
        private TextBox cellTextBox;
        /// <summary>
        /// Display text of the fourth instruction item, empty when the PLC offers fewer than four.
        /// </summary>
        private string itemZRN4 = string.Empty;

        /// <summary>
        /// Results of HandleTagNameTextChangeEvent for each operand, passed to SetSymbolData on OK.
        /// </summary>
        private bool isSymbolS1;
        private bool isSymbolS2;
        private bool isSymbolS3;
        private bool isSymbolS4;
        private bool isSymbolD1;
        private bool isSymbolD2;
        /// <summary>
        /// Disposed in Dispose only when it is not null; InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the device page and the settings page. cmbCompatibleMode_SelectedIndexChanged
        /// removes and re-adds pageSettings, and ValidateSettingsTab checks whether that page is
        /// present.
        /// </summary>
        private System.Windows.Forms.TabControl tabPulse;
        private System.Windows.Forms.TabPage pageDevice;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS1Comment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS1DeviceAddress;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtS1TagName;
        private DevComponents.DotNetBar.LabelX lblS2;
        private DevComponents.DotNetBar.LabelX lblS1;
        private DevComponents.DotNetBar.ButtonX btnS2TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS2Comment;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtS2TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS2DeviceAddress;
        private DevComponents.DotNetBar.LabelX lblComment;
        private DevComponents.DotNetBar.LabelX lblDeviceAddress;
        private DevComponents.DotNetBar.LabelX lblTagName;
        /// <summary>
        /// GenerateInstructionType builds the items. The compatibility combo may remove and restore
        /// the fourth item, and each selection change rebuilds the reversible-operation row.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInstructionType;
        private System.Windows.Forms.TabPage pageSettings;
        /// <summary>
        /// The CellValueChanged handler, HideSettingValue, UpdateDRColumn and ValidateSettingsTab
        /// all rely on rows matching GetFC6AStandardModeFunctionsListForZRN by position.
        /// </summary>
        private System.Windows.Forms.DataGridView gridDataLoggingSettings;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        /// <summary>
        /// Lists standard mode, compatibility mode or both, as the PLC supports. Its selected text,
        /// compared with the FC6A_PULS_TYPE_OF_ZRN1 string, decides which operands are validated,
        /// registered and saved.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCompatibleMode;
        private DevComponents.DotNetBar.LabelX lblD1;
        private DevComponents.DotNetBar.ButtonX btnD1TagName;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtD1TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtD1DeviceAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtD1Comment;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DevComponents.DotNetBar.ButtonX btnS1TagName;
        private DevComponents.DotNetBar.LabelX lblD2;
        private DevComponents.DotNetBar.ButtonX btnD2TagName;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtD2TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtD2DeviceAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtD2Comment;
        private DevComponents.DotNetBar.LabelX lblS3;
        private DevComponents.DotNetBar.ButtonX btnS3TagName;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtS3TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS3DeviceAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS3Comment;
        private DevComponents.DotNetBar.LabelX lblS4;
        private DevComponents.DotNetBar.ButtonX btnS4TagName;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtS4TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS4DeviceAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS4Comment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        #endregion Declaration(s)

        #region Properties
        /// <summary>
        /// Callback that receives the operand list, the instruction code and CommunicationData when
        /// OK succeeds. While it is null, SaveSymbol builds nothing.
        /// </summary>
        public getSymbolRefMacroInstruction GetSymbolRef { get; set; }

        /// <summary>
        /// Eleven-slot settings array. LoadSymbol reads settings from it, and SaveSymbol replaces
        /// it with a freshly built array before calling GetSymbolRef.
        /// </summary>
        public string[] CommunicationData { get; set; }
        #endregion Properties

        #region Constructor(s)
        public ZRNDialog(ITagProvider tagManager, int symbolTableID)
        {
            // Creates the controls and hooks every designer handler, so the later steps of this
            // constructor already raise SelectedIndexChanged and CellValueChanged.
            InitializeComponent();
            // Runs after InitializeComponent so the controls it updates exist.
            MultiLanguage.Default.UpdateStrings(this);

            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;
            // The form starts without a callback. If none is assigned before OK, SaveSymbol skips
            // building operands.
            GetSymbolRef = null;

            // The title comes from the first entry of the configured name list for the ZRN code
            // and replaces the designer text.
            this.Text = ConfigurationManager.Instance.GetInstructionName(RungInstruction.INSTNAME.ZRN)[0].ToString();

            // Instruction numbers must exist before the settings rows are built. Building them
            // asks GetReversibleControlEnableTypeList for the selected instruction, and writing
            // the first mode raises CellValueChanged, which needs it too.
            GenerateInstructionType();
            // If the PLC offers only compatibility mode, the selection made here removes the
            // settings tab and any fourth instruction item. The grid is still filled afterwards
            // but is not shown.
            GenerateCompatibleMode();
            // Building the grid writes the mode row's first value, and the resulting
            // CellValueChanged hides S4 and D2, which the designer leaves visible, when the PLC
            // list includes a mode row.
            GenerateDataLoggingSettings();

            txtS1TagName.SetCtrlAutoCompListAdd(this);
            txtS2TagName.SetCtrlAutoCompListAdd(this);
            txtS3TagName.SetCtrlAutoCompListAdd(this);
            txtS4TagName.SetCtrlAutoCompListAdd(this);
            txtD1TagName.SetCtrlAutoCompListAdd(this);
            txtD2TagName.SetCtrlAutoCompListAdd(this);

            // This option overrides the per-box ImeMode set in the designer.
            if (Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                txtS1TagName.ImeMode = ImeMode.Disable;
                txtS2TagName.ImeMode = ImeMode.Disable;
                txtS3TagName.ImeMode = ImeMode.Disable;
                txtS4TagName.ImeMode = ImeMode.Disable;
                txtD1TagName.ImeMode = ImeMode.Disable;
                txtD2TagName.ImeMode = ImeMode.Disable;
            }
        }
        #endregion Constructor(s)

        #region Event Handler(s)
        /// <summary>
        /// Reacts only to Setting edits on the mode and reversible-operation rows. Header cells
        /// report -1 and are ignored.
        /// </summary>
        private void gridDataLoggingSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == -1) || (e.RowIndex == -1))
            {
                return;
            }

            // The handler is unhooked because HideSettingValue and SetRowData write cell values,
            // which would raise this event again. The finally block rehooks it even if a step
            // throws.
            try
            {
                //stop this event handler when editting
                gridDataLoggingSettings.CellValueChanged -= gridDataLoggingSettings_CellValueChanged;

                // Only the Setting column drives anything. Writes to the Function column, such as
                // those SetRowData makes while the grid is built, reach this handler and change
                // nothing.
                if (e.ColumnIndex == (int)Columns.Setting)
                {
                    // Fetched again for every edit. Its order must be the one
                    // GenerateDataLoggingSettings used when adding rows, or the row index would
                    // name the wrong function.
                    List<EnumFunctionItemsForZRN> lstFunctions = PLCTypeDependentFunctionality.Instance.GetFC6AStandardModeFunctionsListForZRN();
                    // lstFunctions and the grid rows share indexes, so the row index identifies
                    // the function.
                    if (lstFunctions[e.RowIndex] == EnumFunctionItemsForZRN.Mode)
                    {
                        // Any mode other than the first reveals S4, D2 and the mode-1 rows. The
                        // first mode hides them again and restores the shorter description.
                        if (gridDataLoggingSettings[(int)Columns.Setting, e.RowIndex].Value.ToString() != XMLResourceManager.Default.GetMLString("ZRN_MODE_0"))
                        {
                            // Each chained assignment gives all five controls of the operand, from
                            // label to comment box, the same visibility.
                            lblS4.Visible = txtS4TagName.Visible = btnS4TagName.Visible = txtS4DeviceAddress.Visible = txtS4Comment.Visible = true;
                            lblD2.Visible = txtD2TagName.Visible = btnD2TagName.Visible = txtD2DeviceAddress.Visible = txtD2Comment.Visible = true;
                            gridDataLoggingSettings[(int)Columns.Description, e.RowIndex].Value = XMLResourceManager.Default.GetMLString("ZRN_RETURN_MONITORING_DECELERATION_ORIGIN_INPUT");
                            // Showing moves each kept Tag value back into its cell. A row that is
                            // already editable is left as it is, so values the user typed there
                            // survive.
                            HideSettingValue(EnumFunctionItemsForZRN.SlowPulseFrequency, false);
                            HideSettingValue(EnumFunctionItemsForZRN.AccelerationTime, false);
                            HideSettingValue(EnumFunctionItemsForZRN.DecelerationTime, false);
                            HideSettingValue(EnumFunctionItemsForZRN.TriggerInput, false);

                            // With one option or none, the reversible row is shown read-only
                            // holding the first option. Otherwise it becomes editable.
                            if (GetReversibleControlEnableTypeList().Length <= 1)
                            {
                                // Written with a value, an empty Tag, read-only set and no combo
                                // items, so the cell keeps its existing item list and shows the
                                // fixed first option.
                                SetRowData(GetRowIndex(EnumFunctionItemsForZRN.ReversibleOperation), null, XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"), string.Empty, null, true, null);
                            }
                            else
                            {
                                HideSettingValue(EnumFunctionItemsForZRN.ReversibleOperation, false);
                            }

                            // Read after the reversible row has been shown, so the value is the
                            // restored or fixed one, not the blank of a hidden cell.
                            string strSelectedReversibleControlEnableType = GetSettingValue(EnumFunctionItemsForZRN.ReversibleOperation);
                            // Control direction is editable only while reversible operation is one
                            // of the two enabled types.
                            if ((strSelectedReversibleControlEnableType == XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE1")) ||
                                (strSelectedReversibleControlEnableType == XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE2")))
                            {
                                HideSettingValue(EnumFunctionItemsForZRN.ControlDirection, false);
                            }
                        }
                        else
                        {
                            lblS4.Visible = txtS4TagName.Visible = btnS4TagName.Visible = txtS4DeviceAddress.Visible = txtS4Comment.Visible = false;
                            lblD2.Visible = txtD2TagName.Visible = btnD2TagName.Visible = txtD2DeviceAddress.Visible = txtD2Comment.Visible = false;
                            gridDataLoggingSettings[(int)Columns.Description, e.RowIndex].Value = XMLResourceManager.Default.GetMLString("ZRN_RETURN_MONITORING_DECELERATION_INPUT");
                            // Each editable mode-1 row has its current value parked in Tag.
                            // Switching back to the second mode therefore shows the user's last
                            // values rather than the defaults.
                            HideSettingValue(EnumFunctionItemsForZRN.SlowPulseFrequency, true);
                            HideSettingValue(EnumFunctionItemsForZRN.AccelerationTime, true);
                            HideSettingValue(EnumFunctionItemsForZRN.DecelerationTime, true);
                            HideSettingValue(EnumFunctionItemsForZRN.TriggerInput, true);

                            if (GetReversibleControlEnableTypeList().Length <= 1)
                            {
                                // While the row is hidden, the first option is kept in Tag so that
                                // revealing the row shows it.
                                SetRowData(GetRowIndex(EnumFunctionItemsForZRN.ReversibleOperation), null, string.Empty, XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"), null, true, null);
                            }
                            else
                            {
                                HideSettingValue(EnumFunctionItemsForZRN.ReversibleOperation, true);
                            }

                            // In the first mode, direction is hidden whatever the reversible
                            // setting would otherwise allow.
                            HideSettingValue(EnumFunctionItemsForZRN.ControlDirection, true);
                        }
                    }
                    else if (lstFunctions[e.RowIndex] == EnumFunctionItemsForZRN.ReversibleOperation)
                    {
                        // The cell's shown text, not its item position, is compared with the two
                        // enabled-type strings.
                        string strSelectedReversibleControlEnableType = gridDataLoggingSettings[(int)Columns.Setting, e.RowIndex].Value.ToString();
                        if ((strSelectedReversibleControlEnableType == XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE1")) ||
                            (strSelectedReversibleControlEnableType == XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE2")))
                        {
                            HideSettingValue(EnumFunctionItemsForZRN.ControlDirection, false);
                        }
                        else
                        {
                            // Choosing the first reversible option parks the direction value in
                            // Tag and blanks the cell.
                            HideSettingValue(EnumFunctionItemsForZRN.ControlDirection, true);
                        }
                    }
                }
            }
            finally
            {
                gridDataLoggingSettings.CellValueChanged += gridDataLoggingSettings_CellValueChanged;
            }

        }

        /// <summary>
        /// Hiding moves the value into the cell Tag, blanks the cell and makes it read-only.
        /// Showing copies the Tag back and makes the cell editable. The ReadOnly test stops a
        /// second hide from overwriting the kept value with the blank, and a second show from
        /// replacing an edit with the old Tag. Missing rows are ignored.
        /// </summary>
        private void HideSettingValue(EnumFunctionItemsForZRN funcsion, bool isHide)
        {
            // During construction, the first mode write calls this for rows that have not been
            // added yet. GetRowIndex reports those rows as -1, so those calls do nothing.
            int rowIndex = GetRowIndex(funcsion);
            if (rowIndex == -1)
            {
                return;
            }

            //Hide Setting Value
            if (isHide)
            {
                if (gridDataLoggingSettings[(int)Columns.Setting, rowIndex].ReadOnly == false)
                {
                    // Example: an editable slow frequency of 250 becomes a blank read-only cell
                    // whose Tag is 250.
                    SetRowData(rowIndex, null, string.Empty,  gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value.ToString(), null, true, null);
                }
            }
            else
            {
                if (gridDataLoggingSettings[(int)Columns.Setting, rowIndex].ReadOnly == true)
                {
                    // Example: a hidden cell whose Tag is 250 shows 250 again and becomes
                    // editable, and its Tag becomes empty.
                    SetRowData(rowIndex, null, gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Tag.ToString(), string.Empty, null, false, null);
                }
            }
        }

        /// <summary>
        /// The grid reuses its text editor across cells, so removing the handler before adding it
        /// keeps a single subscription. Combo cells use a different editor and are not filtered.
        /// </summary>
        private void gridDataLoggingSettings_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // Kept in a field because NumbersOnly_TextChanged reads this editor rather than
                // its sender argument.
                cellTextBox = (TextBox)e.Control;
                cellTextBox.TextChanged -= NumbersOnly_TextChanged;
                cellTextBox.TextChanged += NumbersOnly_TextChanged;
            }
        }

        /// <summary>
        /// Strips everything except ASCII digits from the cell editor, so signs, decimal points and
        /// spaces cannot be typed or pasted. The handler is unhooked while it rewrites Text, since
        /// that assignment raises TextChanged again.
        /// </summary>
        private void NumbersOnly_TextChanged(object sender, EventArgs e)
        {
            try
            {
                cellTextBox.TextChanged -= NumbersOnly_TextChanged;

                //Validate Input
                string refinedText = string.Empty;

                // Builds refinedText from each character between '0' and '9'. For example, "1,000"
                // becomes "1000" and "-5" becomes "5".
                for (int index = 0; index < cellTextBox.Text.Length; index++)
                {
                    if ('0' <= cellTextBox.Text[index] && cellTextBox.Text[index] <= '9')
                    {
                        refinedText = refinedText + cellTextBox.Text[index].ToString();
                    }
                }

                // Text that is already all digits skips the rewrite, so ordinary typing does not
                // move the caret.
                if (refinedText != cellTextBox.Text)
                {
                    // The caret moves left by the number of removed characters. For example,
                    // "12a3" with the caret at 3 becomes "123" with the caret at 2.
                    int selectionStart = cellTextBox.SelectionStart - (cellTextBox.Text.Length - refinedText.Length);
                    cellTextBox.Text = refinedText;

                    //adjust cursor pos
                    cellTextBox.SelectionStart = selectionStart;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged rather than shown, and the editor keeps whatever text it held
                // at that point.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
            }
            finally
            {
                // Rehooked on every path, so the next keystroke is filtered again.
                cellTextBox.TextChanged += NumbersOnly_TextChanged;
            }
        }

        /// <summary>
        /// Moving focus to OK raises Leave on the box being edited, so validation sees its final
        /// text. Symbols are registered before SaveSymbol builds the operands, and any failed check
        /// keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.btnOK.Focus();
            // Device checks run first, so an operand error is reported even when a setting is also
            // out of range.
            if (ValidateDeviceTab() == false)
            {
                return;
            }

            if (ValidateSettingsTab() == false)
            {
                return;
            }

            // Runs only after both tabs pass, so no operand symbol is added while the dialog stays
            // open.
            SetSymbolData();
            SaveSymbol();

            // Set only on success. Each early return above leaves the form open with no result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Compatibility mode has no S2, S4 or D2 operands, no ZRN 4 and no settings tab. Removing
        /// the tab also makes ValidateSettingsTab pass without checks.
        /// </summary>
        private void cmbCompatibleMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A combo with no selected item gives nothing to compare, so no control is changed.
            if (cmbCompatibleMode.SelectedItem == null)
            {
                return;
            }

            // Compatibility mode is recognised by the text of the FC6A_PULS_TYPE_OF_ZRN2 string,
            // and any other selection counts as standard.
            if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN2"))
            {
                //Hide S2
                lblS2.Visible = txtS2TagName.Visible = btnS2TagName.Visible = txtS2DeviceAddress.Visible = txtS2Comment.Visible = false;
                lblS4.Visible = txtS4TagName.Visible = btnS4TagName.Visible = txtS4DeviceAddress.Visible = txtS4Comment.Visible = false;
                lblD2.Visible = txtD2TagName.Visible = btnD2TagName.Visible = txtD2DeviceAddress.Visible = txtD2Comment.Visible = false;

                // The selection moves to the first item before ZRN 4 is removed, so the combo is
                // never left without a selection.
                if (cmbInstructionType.SelectedItem.ToString() == itemZRN4)
                {
                    // This selection raises cmbInstructionType_SelectedIndexChanged, which
                    // rebuilds the reversible row for the first instruction item.
                    cmbInstructionType.SelectedIndex = 0;
                }
                cmbInstructionType.Items.Remove(itemZRN4);
                // Removing the page hides the grid from the user, while its rows and values stay
                // in place for a later switch back.
                this.tabPulse.TabPages.Remove(pageSettings);
            }
            else
            {
                //Show S2
                lblS2.Visible = txtS2TagName.Visible = btnS2TagName.Visible = txtS2DeviceAddress.Visible = txtS2Comment.Visible = true;

                if (!string.IsNullOrEmpty(itemZRN4) && cmbInstructionType.Items.Contains(itemZRN4) == false)
                {
                    // Add appends, so the restored item is fourth again, because it is the only
                    // item ever removed.
                    cmbInstructionType.Items.Add(itemZRN4);
                }

                if (this.tabPulse.TabPages.Contains(pageSettings) == false)
                {
                    // Re-added after the device page, restoring the original tab order.
                    this.tabPulse.TabPages.Add(pageSettings);
                }

                // S4 and D2 come back only when the mode setting is the second item. During
                // construction the grid is still empty, so this finds no mode, and the mode row
                // written later decides.
                if (GetSettingValue(EnumFunctionItemsForZRN.Mode) == XMLResourceManager.Default.GetMLString("ZRN_MODE_1"))
                {
                    lblS4.Visible = txtS4TagName.Visible = btnS4TagName.Visible = txtS4DeviceAddress.Visible = txtS4Comment.Visible = true;
                    lblD2.Visible = txtD2TagName.Visible = btnD2TagName.Visible = txtD2DeviceAddress.Visible = txtD2Comment.Visible = true;
                }
            }
        }

        /// <summary>
        /// The reversible options depend on the instruction number, so the combo is rebuilt and
        /// reset to the first option. It is read-only with one option or none. While the mode-1
        /// rows are hidden the option goes into Tag instead of the value. Before the grid is filled
        /// the row is not found and nothing happens.
        /// </summary>
        private void cmbInstructionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int rowIndexReversibleOperation = GetRowIndex(EnumFunctionItemsForZRN.ReversibleOperation);
            if (rowIndexReversibleOperation != -1)
            {
                // Built for the newly selected number. Its length decides whether the row becomes
                // read-only.
                string[] enableTypeList = GetReversibleControlEnableTypeList();
                if (GetSettingValue(EnumFunctionItemsForZRN.Mode) == XMLResourceManager.Default.GetMLString("ZRN_MODE_1"))
                {
                    // Example: with three options, the second mode shows an editable combo holding
                    // the first option, and the Tag is cleared.
                    SetRowData(rowIndexReversibleOperation, null, XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"), string.Empty, null, (enableTypeList.Length <= 1), enableTypeList);
                }
                else
                {
                    // Example: with a single option, the first mode keeps the row read-only and
                    // blank, with that option in Tag for when the second mode is chosen.
                    SetRowData(rowIndexReversibleOperation, null, string.Empty, XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"), null, (enableTypeList.Length <= 1), enableTypeList);
                }
            }
        }

        private void txtS1TagName_Leave(object sender, EventArgs e)
        {
            // Runs the typed name through HelperFunctions.ProcessTagName when focus leaves. The
            // rewritten text then passes through txtS1TagName_TextChanged like any other edit.
            ProcessTagName(txtS1TagName);
        }

        private void txtS2TagName_Leave(object sender, EventArgs e)
        {
            ProcessTagName(txtS2TagName);
        }

        private void txtS3TagName_Leave(object sender, EventArgs e)
        {
            ProcessTagName(txtS3TagName);
        }

        private void txtS4TagName_Leave(object sender, EventArgs e)
        {
            ProcessTagName(txtS4TagName);
        }

        private void txtD1TagName_Leave(object sender, EventArgs e)
        {
            ProcessTagName(txtD1TagName);
        }

        private void txtD2TagName_Leave(object sender, EventArgs e)
        {
            ProcessTagName(txtD2TagName);
        }

        private void btnS1TagName_Click(object sender, EventArgs e)
        {
            // Opens the tag picker for S1. A picked tag is written into txtS1TagName.
            ShowTagEditor(txtS1TagName);
        }

        private void btnS2TagName_Click(object sender, EventArgs e)
        {
            ShowTagEditor(txtS2TagName);
        }

        private void btnS3TagName_Click(object sender, EventArgs e)
        {
            ShowTagEditor(txtS3TagName);
        }

        private void btnS4TagName_Click(object sender, EventArgs e)
        {
            ShowTagEditor(txtS4TagName);
        }

        private void btnD1TagName_Click(object sender, EventArgs e)
        {
            ShowTagEditor(txtD1TagName);
        }

        private void btnD2TagName_Click(object sender, EventArgs e)
        {
            ShowTagEditor(txtD2TagName);
        }

        private void txtS1TagName_TextChanged(object sender, EventArgs e)
        {
            // isSymbolS1 holds the result for the latest text, so the value read at OK is the one
            // for the final tag name.
            isSymbolS1 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtS1TagName, txtS1DeviceAddress, txtS1Comment, null);
            // Every DR address is an offset from S1, so only S1 changes refresh the column.
            UpdateDRColumn();
        }

        private void txtS2TagName_TextChanged(object sender, EventArgs e)
        {
            isSymbolS2 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtS2TagName, txtS2DeviceAddress, txtS2Comment, null);
        }

        private void txtS3TagName_TextChanged(object sender, EventArgs e)
        {
            isSymbolS3 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtS3TagName, txtS3DeviceAddress, txtS3Comment, null);
        }

        private void txtS4TagName_TextChanged(object sender, EventArgs e)
        {
            isSymbolS4 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtS4TagName, txtS4DeviceAddress, txtS4Comment, null);
        }

        private void txtD1TagName_TextChanged(object sender, EventArgs e)
        {
            isSymbolD1 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtD1TagName, txtD1DeviceAddress, txtD1Comment, null);
        }

        private void txtD2TagName_TextChanged(object sender, EventArgs e)
        {
            isSymbolD2 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtD2TagName, txtD2DeviceAddress, txtD2Comment, null);
        }

        private void ZRNDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The title-bar Help button and the F1 key both open help for the ZRN code.
            HelperFunctions.ShowHelpOnRungElement(RungInstruction.INSTNAME.ZRN);
        }

        /// <summary>
        /// KeyPreview, set in the designer, lets F1 reach the form while a child control has focus.
        /// </summary>
        private void ZRNDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelperFunctions.ShowHelpOnRungElement(RungInstruction.INSTNAME.ZRN);
            }
        }
        #endregion Event Handler(s)

        #region Method(s)
        /// <summary>
        /// Fills the DR column with the S1-relative word each setting occupies. An empty S1 address
        /// leaves the column as it was.
        /// </summary>
        private void UpdateDRColumn()
        {
            if (string.IsNullOrEmpty(txtS1DeviceAddress.Text))
            {
                return;
            }

            // Old addresses are cleared first so that settings without an offset show nothing.
            foreach (DataGridViewRow row in gridDataLoggingSettings.Rows)
            {
                row.Cells[(int)Columns.DR].Value = string.Empty;
            }

            // count is the word offset from S1 and also the argument that asks which setting sits
            // there. rowIndex is reused for each lookup.
            int count = 0;
            int rowIndex = 0;

            // The PLC layout must end with NO_SETTING, since that return is the only exit from the
            // loop apart from the throw.
            while (true)
            {
                // The call names the setting at word offset count and ends the walk with
                // NO_SETTING. Any other unknown value throws.
                switch (PLCTypeDependentFunctionality.Instance.GetSettingNameForControlRegisterS1ZRN(count))
                {
                    case EnumSettingNameForZRNControlRegister.NO_SETTING:
                        return;
                    case EnumSettingNameForZRNControlRegister.InitialPulseFrequencyUpper:
                        rowIndex = GetRowIndex(EnumFunctionItemsForZRN.InitialPulseFrequency);
                        if (rowIndex != -1)
                        {
                            // An upper half replaces the cell value with a single address, which
                            // starts the pair that its lower half completes.
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)count);
                        }
                        break;
                    case EnumSettingNameForZRNControlRegister.InitialPulseFrequencyLower:
                        rowIndex = GetRowIndex(EnumFunctionItemsForZRN.InitialPulseFrequency);
                        if (rowIndex != -1)
                        {
                            // The lower half must follow its upper half, because it appends ", "
                            // and its own address to what the upper half wrote. For example,
                            // offsets 0 and 1 show S1+0, S1+1 on one row.
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value += (", " + GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)count));
                        }
                        break;
                    case EnumSettingNameForZRNControlRegister.CreepPulseFrequencyUpper:
                        rowIndex = GetRowIndex(EnumFunctionItemsForZRN.CreepPulseFrequency);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)count);
                        }
                        break;
                    case EnumSettingNameForZRNControlRegister.CreepPulseFrequencyLower:
                        rowIndex = GetRowIndex(EnumFunctionItemsForZRN.CreepPulseFrequency);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value += (", " + GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)count));
                        }
                        break;
                    case EnumSettingNameForZRNControlRegister.SlowPulseFrequencyUpper:
                        rowIndex = GetRowIndex(EnumFunctionItemsForZRN.SlowPulseFrequency);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)count);
                        }
                        break;
                    case EnumSettingNameForZRNControlRegister.SlowPulseFrequencyLower:
                        rowIndex = GetRowIndex(EnumFunctionItemsForZRN.SlowPulseFrequency);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value += (", " + GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)count));
                        }
                        break;
                    // Times, direction and error status take one word each, so their rows show a
                    // single address.
                    case EnumSettingNameForZRNControlRegister.AccelerationTime:
                        rowIndex = GetRowIndex(EnumFunctionItemsForZRN.AccelerationTime);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)count);
                        }
                        break;
                    case EnumSettingNameForZRNControlRegister.DecelerationTime:
                        rowIndex = GetRowIndex(EnumFunctionItemsForZRN.DecelerationTime);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)count);
                        }
                        break;
                    case EnumSettingNameForZRNControlRegister.ControlDirection:
                        rowIndex = GetRowIndex(EnumFunctionItemsForZRN.ControlDirection);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)count);
                        }
                        break;
                    case EnumSettingNameForZRNControlRegister.ErrorStatus:
                        rowIndex = GetRowIndex(EnumFunctionItemsForZRN.ErrorStatus);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)count);
                        }
                        break;
                    // Reserved and NowAreaAddress take up an offset but have no row.
                    case EnumSettingNameForZRNControlRegister.Reserved:
                        break;
                    case EnumSettingNameForZRNControlRegister.NowAreaAddress:
                        break;
                    default:
                        // A layout value not listed stops the walk with an exception and leaves
                        // the rows already handled filled.
                        throw new Exception("Invalid Constant.");
                }
                // Advances once per setting, including Reserved and NowAreaAddress, so later
                // settings keep their true offsets.
                count++;
            }
        }

        /// <summary>
        /// Fills the dialog from a saved instruction in a fixed order: mode combo, instruction
        /// number, operands, then grid settings. The handlers these writes trigger depend on that
        /// order.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> operandStructList, string[] communicationData)
        {
            // Slot 10 is "0" for standard mode and "1" for compatibility mode. Setting the text
            // selects the matching item, which raises SelectedIndexChanged and shows or hides S2,
            // S4, D2 and the settings tab.
            if (communicationData[10] == "0")
            {
                // Any value in slot 10 other than "0", not only "1", selects compatibility mode.
                cmbCompatibleMode.Text = XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1");
            }
            else
            {
                cmbCompatibleMode.Text = XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN2");
            }

            // Selecting the instruction number raises cmbInstructionType_SelectedIndexChanged,
            // which rebuilds the reversible-operation list. It must therefore run before the
            // settings are loaded. Unknown numbers fall back to ZRN 1.
            switch (operandStructList[0].AllocationNumber)
            {
                case "1":
                    // Example: AllocationNumber "3" selects the first item starting with "ZRN 3".
                    // If the PLC lists no ZRN 3, the earlier selection stays.
                    SetInsctructionType(InstructionTypes.ZRN1);
                    break;
                case "2":
                    SetInsctructionType(InstructionTypes.ZRN2);
                    break;
                case "3":
                    SetInsctructionType(InstructionTypes.ZRN3);
                    break;
                case "4":
                    SetInsctructionType(InstructionTypes.ZRN4);
                    break;
                default:
                    SetInsctructionType(InstructionTypes.ZRN1);
                    break;
            }

            // Fetched once and used to derive each operand's tag name and comment.
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            // Operand 0 is the instruction number. The rest follow the order SaveSymbol writes:
            // S1, S2 in standard mode only, S3, S4 in standard mode with mode index "1", D1, and
            // D2 under the same condition as S4. index advances only for operands that are
            // present, so these conditions must stay in step with SaveSymbol.
            int index = 1;

            // Each operand reads its address, then takes its tag name from that address and its
            // comment from the tag name. Writing the tag name raises its TextChanged handler,
            // which for S1 also refreshes the DR column.
            txtS1DeviceAddress.Text = operandStructList[index++].AllocationNumber;
            txtS1TagName.Text = symbolTable.GetTagName(txtS1DeviceAddress.Text);
            txtS1Comment.Text = symbolTable.GetComment(txtS1TagName.Text);

            if (communicationData[10] == "0")
            {
                txtS2DeviceAddress.Text = operandStructList[index++].AllocationNumber;
                txtS2TagName.Text = symbolTable.GetTagName(txtS2DeviceAddress.Text);
                txtS2Comment.Text = symbolTable.GetComment(txtS2TagName.Text);
            }

            txtS3DeviceAddress.Text = operandStructList[index++].AllocationNumber;
            txtS3TagName.Text = symbolTable.GetTagName(txtS3DeviceAddress.Text);
            txtS3Comment.Text = symbolTable.GetComment(txtS3TagName.Text);

            // Example: in standard mode with mode slot "1", six operands follow the instruction
            // number (S1, S2, S3, S4, D1, D2). Compatibility mode reads three: S1, S3 and D1.
            if ((communicationData[10] == "0") &&
                (communicationData[0] == "1"))
            {
                txtS4DeviceAddress.Text = operandStructList[index++].AllocationNumber;
                txtS4TagName.Text = symbolTable.GetTagName(txtS4DeviceAddress.Text);
                txtS4Comment.Text = symbolTable.GetComment(txtS4TagName.Text);
            }

            txtD1DeviceAddress.Text = operandStructList[index++].AllocationNumber;
            txtD1TagName.Text = symbolTable.GetTagName(txtD1DeviceAddress.Text);
            txtD1Comment.Text = symbolTable.GetComment(txtD1TagName.Text);

            if ((communicationData[10] == "0") &&
                (communicationData[0] == "1"))
            {
                txtD2DeviceAddress.Text = operandStructList[index++].AllocationNumber;
                txtD2TagName.Text = symbolTable.GetTagName(txtD2DeviceAddress.Text);
                txtD2Comment.Text = symbolTable.GetComment(txtD2TagName.Text);
            }

            // Settings are read from the CommunicationData property, not from the
            // communicationData argument, so the caller sets the property before calling. An array
            // shorter than 11 leaves every setting at its grid default.
            if (CommunicationData.Length >= 11)
            {
                // Mode is written first. The write raises CellValueChanged, which reveals the
                // mode-1 rows, so the values written next land in editable cells instead of in
                // hidden ones.
                SetSettingValueForCommunicationData(EnumFunctionItemsForZRN.Mode, CommunicationData[0]);
                // Text rows take the stored number as written, such as "100".
                SetSettingValueForCommunicationData(EnumFunctionItemsForZRN.InitialPulseFrequency, CommunicationData[1]);
                SetSettingValueForCommunicationData(EnumFunctionItemsForZRN.CreepPulseFrequency, CommunicationData[2]);
                if (CommunicationData[0] == "1")
                {
                    SetSettingValueForCommunicationData(EnumFunctionItemsForZRN.SlowPulseFrequency, CommunicationData[4]);
                    SetSettingValueForCommunicationData(EnumFunctionItemsForZRN.AccelerationTime, CommunicationData[5]);
                    SetSettingValueForCommunicationData(EnumFunctionItemsForZRN.DecelerationTime, CommunicationData[6]);
                    SetSettingValueForCommunicationData(EnumFunctionItemsForZRN.TriggerInput, CommunicationData[7]);
                    // Writing the reversible index also raises CellValueChanged. That unhides the
                    // control direction row before it is filled below, but only when the index
                    // picks one of the two enabled types.
                    SetSettingValueForCommunicationData(EnumFunctionItemsForZRN.ReversibleOperation, CommunicationData[8]);

                    // Slot 9 is applied only when slot 8 is not "0", the same condition under
                    // which SaveSymbol writes it.
                    if (CommunicationData[8] != "0")
                    {
                        SetSettingValueForCommunicationData(EnumFunctionItemsForZRN.ControlDirection, CommunicationData[9]);
                    }
                }
            }
        }

        private void SaveSymbol()
        {
            // Without a callback nothing is built and CommunicationData keeps whatever it held
            // before.
            if (GetSymbolRef != null)
            {
                List<OperandStruct> operandStructList = new List<OperandStruct>();
                // Slots are: 0 mode index, 1 initial frequency, 2 creep frequency, 3 left at -1, 4
                // slow frequency, 5 acceleration time, 6 deceleration time, 7 trigger input index,
                // 8 reversible index, 9 direction index, 10 compatibility flag. Combo settings are
                // stored as item positions and numbers as typed. Slots not written below keep
                // these defaults, and compatibility mode writes nothing but slot 10.
                CommunicationData = new string[11] { "0", "100", "100", "-1", "100", "100", "100", "0", "0", "0", "0" };
                // The list begins with whatever AddEmptyOperandStruct adds for the ZRN code. The
                // instruction number and operands are appended after it.
                HelperFunctions.AddEmptyOperandStruct(ref operandStructList, RungInstruction.INSTNAME.ZRN);

                // Standard mode is recognised by the FC6A_PULS_TYPE_OF_ZRN1 text, and anything
                // else is saved as compatibility.
                if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1"))
                {
                    CommunicationData[10] = "0";
                }
                else
                {
                    CommunicationData[10] = "1";
                }

                string allocationNumber;

                // The selected combo text decides the number. For example, "ZRN 2 (Q0012)" saves
                // "2".
                switch (GetInstructionType())
                {
                    case InstructionTypes.ZRN1:
                        allocationNumber = "1";
                        break;
                    case InstructionTypes.ZRN2:
                        allocationNumber = "2";
                        break;
                    case InstructionTypes.ZRN3:
                        allocationNumber = "3";
                        break;
                    case InstructionTypes.ZRN4:
                        allocationNumber = "4";
                        break;
                    default:
                        throw new Exception("Invalid Instruction Type.");
                }

                // The instruction number is registered as a symbol whose tag name and address are
                // both the number, then added as the constant operand.
                tagManager.AddNewSymbol(symbolTableID, allocationNumber, string.Empty, allocationNumber, true, SymbolProperties.DEVICE, EnumOperandFieldType.NotUsed);
                operandStructList.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, allocationNumber));
                // Operands are added as device addresses, not tag names, and in the order
                // LoadSymbol reads them back.
                operandStructList.Add(new OperandStruct(EnumOperandFieldType.Operand1, false, txtS1DeviceAddress.Text));

                if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1"))
                {
                    operandStructList.Add(new OperandStruct(EnumOperandFieldType.Operand1, false, txtS2DeviceAddress.Text));
                }

                operandStructList.Add(new OperandStruct(EnumOperandFieldType.Operand1, false, txtS3DeviceAddress.Text));

                // S4 and D2 exist only in standard mode with the second mode item. LoadSymbol
                // reads them back under the matching condition.
                if ((cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1")) &&
                    (GetSettingValue(EnumFunctionItemsForZRN.Mode) == XMLResourceManager.Default.GetMLString("ZRN_MODE_1")))
                {
                    operandStructList.Add(new OperandStruct(EnumOperandFieldType.Operand1, false, txtS4DeviceAddress.Text));
                }

                operandStructList.Add(new OperandStruct(EnumOperandFieldType.Operand1, false, txtD1DeviceAddress.Text));

                if ((cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1")) &&
                    (GetSettingValue(EnumFunctionItemsForZRN.Mode) == XMLResourceManager.Default.GetMLString("ZRN_MODE_1")))
                {
                    operandStructList.Add(new OperandStruct(EnumOperandFieldType.Operand1, false, txtD2DeviceAddress.Text));
                }

                if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1"))
                {
                    // Mode is read as an item position, so the first mode saves "0" and the second
                    // saves "1", the value the check below compares.
                    CommunicationData[0] = GetSettingValueForCommunicationData(EnumFunctionItemsForZRN.Mode, "0");
                    CommunicationData[1] = GetSettingValueForCommunicationData(EnumFunctionItemsForZRN.InitialPulseFrequency, "100");
                    CommunicationData[2] = GetSettingValueForCommunicationData(EnumFunctionItemsForZRN.CreepPulseFrequency, "100");

                    // Slots 4 to 9 are filled only when the mode index is "1". Otherwise they keep
                    // their defaults.
                    if (CommunicationData[0] == "1")
                    {
                        CommunicationData[4] = GetSettingValueForCommunicationData(EnumFunctionItemsForZRN.SlowPulseFrequency, "100");
                        CommunicationData[5] = GetSettingValueForCommunicationData(EnumFunctionItemsForZRN.AccelerationTime, "100");
                        CommunicationData[6] = GetSettingValueForCommunicationData(EnumFunctionItemsForZRN.DecelerationTime, "100");
                        CommunicationData[7] = GetSettingValueForCommunicationData(EnumFunctionItemsForZRN.TriggerInput, "0");
                        CommunicationData[8] = GetSettingValueForCommunicationData(EnumFunctionItemsForZRN.ReversibleOperation, "0");

                        // Direction is stored only when the reversible setting is not the first
                        // item of its list.
                        if (CommunicationData[8] != "0")
                        {
                            CommunicationData[9] = GetSettingValueForCommunicationData(EnumFunctionItemsForZRN.ControlDirection, "0");
                        }
                    }
                }

                // Called once per successful OK with the same array that CommunicationData now
                // holds.
                GetSymbolRef(operandStructList, RungInstruction.INSTNAME.ZRN, CommunicationData);
            }
        }

        /// <summary>
        /// Writes one saved setting into its grid row. The write raises CellValueChanged, so saved
        /// mode and reversible values also show or hide their dependent rows.
        /// </summary>
        private void SetSettingValueForCommunicationData(EnumFunctionItemsForZRN function, string value)
        {
            int rowIndex = GetRowIndex(function);
            if (rowIndex == -1)
            {
                return;
            }

            DataGridViewComboBoxCell cell = gridDataLoggingSettings[(int)Columns.Setting, rowIndex] as DataGridViewComboBoxCell;
            if (cell == null)
            {
                // Example: InitialPulseFrequency "500" is written as the text 500.
                gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value = value;
                return;
            }

            // For combo cells the value is an item position. Non-numeric text, or a position past
            // the end of the item list, leaves the cell unchanged. Plain text cells take the value
            // as it is.
            int selectedIndex;
            if(int.TryParse(value, out selectedIndex) == false)
            {
                return;
            }

            // Example: a two-item combo accepts 0 and 1. For "2", the count 2 is less than 3, so
            // the cell is left alone.
            if (cell.Items.Count < (selectedIndex + 1))
            {
                return;
            }

            // The cell holds the item text, not the index, so GetSettingValue sees the same string
            // a user's choice would give.
            cell.Value = cell.Items[selectedIndex].ToString();
        }

        /// <summary>
        /// The reverse of SetSettingValueForCommunicationData: combo rows give an item position and
        /// text rows give their text.
        /// </summary>
        private string GetSettingValueForCommunicationData(EnumFunctionItemsForZRN function, string def = "")
        {
            int rowIndex = GetRowIndex(function);
            if (rowIndex == -1)
            {
                return def;
            }

            // Example: a trigger-input cell showing its second item returns "1".
            DataGridViewComboBoxCell cell = gridDataLoggingSettings[(int)Columns.Setting, rowIndex] as DataGridViewComboBoxCell;
            if (cell == null)
            {
                // A hidden text row holds an empty value, so it returns an empty string rather
                // than def.
                return gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value.ToString();
            }

            // Combo cells report the position of their shown text in the item list, so the stored
            // number depends on which items the PLC type offers. Text not in the list gives "-1".
            // def is returned only when the row is absent.
            return cell.Items.IndexOf(cell.Value.ToString()).ToString();
        }

        /// <summary>
        /// Returns the shown text, not an item position. Callers compare it with resource strings
        /// such as ZRN_MODE_1, and an absent row gives an empty string.
        /// </summary>
        private string GetSettingValue(EnumFunctionItemsForZRN function)
        {
            int rowIndex = GetRowIndex(function);
            if (rowIndex == -1)
            {
                return string.Empty;
            }

            return gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value.ToString();
        }

        /// <summary>
        /// Items read "ZRN n (Qqqqq)"; for example, 2 and 12 give "ZRN 2 (Q0012)".
        /// GetInstructionType and SetInsctructionType match on the first five characters, so n must
        /// be a single digit. The PLC list must not be empty, because index 0 is selected.
        /// </summary>
        private void GenerateInstructionType()
        {
            cmbInstructionType.Items.Clear();

            List<int> supportedInstructionList;
            List<int> supportedInstructionQIndexList;
            // The two out lists are read in parallel: entry i of each forms item i.
            PLCTypeDependentFunctionality.Instance.GetSelectableInstructionsListForZRN(out supportedInstructionList, out supportedInstructionQIndexList);
            for (int index = 0; index < supportedInstructionList.Count; index++)
            {
                cmbInstructionType.Items.Add(string.Format("ZRN {0} (Q{1:D4})", supportedInstructionList[index], supportedInstructionQIndexList[index]));
            }
            // Raises cmbInstructionType_SelectedIndexChanged while the grid has no rows, so
            // nothing else changes.
            cmbInstructionType.SelectedIndex = 0;
            // A single instruction number is still selected but not shown, since there is nothing
            // to choose.
            if (cmbInstructionType.Items.Count <= 1)
            {
                cmbInstructionType.Visible = false;
            }
            else
            {
                cmbInstructionType.Visible = true;

                if (cmbInstructionType.Items.Count > 3)
                {
                    // The fourth item is remembered so compatibility mode can remove it and later
                    // restore it. With fewer items itemZRN4 stays empty.
                    itemZRN4 = cmbInstructionType.Items[3].ToString();
                }
            }
        }

        private void GenerateCompatibleMode()
        {
            cmbCompatibleMode.Items.Clear();

            // Items are added in a fixed order, standard first, and only for modes the PLC
            // reports.
            List<EnumSupportedModesForZRN> supportedModeList = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForZRN();
            if (supportedModeList.Contains(EnumSupportedModesForZRN.StandardMode))
            {
                cmbCompatibleMode.Items.Add(XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1"));
            }

            if (supportedModeList.Contains(EnumSupportedModesForZRN.CompatibilityMode))
            {
                cmbCompatibleMode.Items.Add(XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN2"));
            }

            // Standard mode is added first, so it is selected when both modes are supported. The
            // selection raises SelectedIndexChanged before the grid has rows.
            cmbCompatibleMode.SelectedIndex = 0;

            // With one mode there is no choice, so the combo is hidden, but the mode checks
            // elsewhere still read its selected text.
            if (cmbCompatibleMode.Items.Count <= 1)
            {
                cmbCompatibleMode.Visible = false;
            }
            else
            {
                cmbCompatibleMode.Visible = true;
                // Widened only when shown.
                AdjustSize(cmbCompatibleMode);
            }
        }

        /// <summary>
        /// Widens the combo to its widest item plus 25 pixels. It never shrinks.
        /// </summary>
        private void AdjustSize(ComboBoxEx combobox)
        {
            // Example: a 160-pixel combo whose widest item measures 200 becomes 225. If every item
            // fits, it becomes 185.
            int width = combobox.Width;
            System.Drawing.Graphics g = combobox.CreateGraphics();
            foreach (string comboItem in combobox.Items)
            {
                // Math.Max of the int width and the float measurement gives a float, and the cast
                // to int drops any fraction.
                width = (int)System.Math.Max(width, g.MeasureString(comboItem, combobox.Font).Width);
            }
            combobox.Width = width + 25;
        }

        private void GenerateDataLoggingSettings()
        {
            // Header texts are set by column position through Columns and replace the designer
            // captions.
            gridDataLoggingSettings.Columns[(int)Columns.Function].HeaderText = XMLResourceManager.Default.GetMLString("FUNCTION_0");
            gridDataLoggingSettings.Columns[(int)Columns.DR].HeaderText = XMLResourceManager.Default.GetMLString("DR_0");
            gridDataLoggingSettings.Columns[(int)Columns.Setting].HeaderText = XMLResourceManager.Default.GetMLString("SETTING_0");
            gridDataLoggingSettings.Columns[(int)Columns.Description].HeaderText = XMLResourceManager.Default.GetMLString("DESCRIPTION_0");

            //Rows.Clear but Columns remain
            gridDataLoggingSettings.Rows.Clear();

            // The PLC type decides which functions appear and in what order. A function absent
            // from this list has no row, and every lookup for it returns -1.
            List<EnumFunctionItemsForZRN> lstFunctions = PLCTypeDependentFunctionality.Instance.GetFC6AStandardModeFunctionsListForZRN();
            foreach (EnumFunctionItemsForZRN function in lstFunctions)
            {
                // A row is added for every function, including ones the switch does not handle, so
                // row positions stay aligned with the list.
                int rowIndex = gridDataLoggingSettings.Rows.Add();
                switch (function)
                {
                    case EnumFunctionItemsForZRN.Mode:
                        // Writing the first mode raises CellValueChanged while the rows after it
                        // do not exist yet. The hide calls it makes find no row, and each later
                        // row sets its own hidden state below.
                        SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("ZRN_MODE_01"), XMLResourceManager.Default.GetMLString("ZRN_MODE_0"), string.Empty, XMLResourceManager.Default.GetMLString("ZRN_RETURN_MONITORING_DECELERATION_INPUT"), false, new string[] { XMLResourceManager.Default.GetMLString("ZRN_MODE_0"), XMLResourceManager.Default.GetMLString("ZRN_MODE_1") });
                        break;
                    case EnumFunctionItemsForZRN.InitialPulseFrequency:
                        // Both frequency rows start editable at 100. ValidateSettingsTab checks
                        // them against the range for the selected instruction.
                        SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("ZRN_IPF"), "100", string.Empty, XMLResourceManager.Default.GetMLString("ZRN_5_TO_100KHZ_INCREMENTS_OF_1HZ_ZRN"), false, null);
                        break;
                    case EnumFunctionItemsForZRN.CreepPulseFrequency:
                        SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("ZRN_CPF"), "100", string.Empty, XMLResourceManager.Default.GetMLString("ZRN_5_TO_100KHZ_INCREMENTS_OF_1HZ_ZRN"), false, null);
                        break;
                    case EnumFunctionItemsForZRN.ErrorStatus:
                        // Error status is shown, read-only and blank, with an empty Tag. It is
                        // neither validated nor saved.
                        SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("PULSST_ERRORSTATUS"), string.Empty, string.Empty, string.Empty, true, null);
                        break;
                    case EnumFunctionItemsForZRN.SlowPulseFrequency:
                        // Mode-1 rows start hidden: read-only and blank, with their default kept
                        // in Tag for HideSettingValue to restore.
                        SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("ZRN_SPF"), string.Empty, "100", XMLResourceManager.Default.GetMLString("ZRN_5_TO_100KHZ_INCREMENTS_OF_1HZ_ZRN"), true, null);
                        break;
                    case EnumFunctionItemsForZRN.AccelerationTime:
                        SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("FC6A_ACCELERATION_TIME_ZRN"), string.Empty, "100", XMLResourceManager.Default.GetMLString("ZRN_10_TO_10000MSEC_INCREMENTS_OF_10MSEC_ZRN"), true, null);
                        break;
                    case EnumFunctionItemsForZRN.DecelerationTime:
                        SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("FC6A_DCCELERATION_TIME_ZRN"), string.Empty, "100", XMLResourceManager.Default.GetMLString("ZRN_10_TO_10000MSEC_INCREMENTS_OF_10MSEC_ZRN"), true, null);
                        break;
                    case EnumFunctionItemsForZRN.TriggerInput:
                        // Trigger input is a hidden combo whose first item is parked in Tag.
                        // Saving records the item position, 0 or 1.
                        SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("FC6A_TRIGGER_INPUT_ZRN"), string.Empty, XMLResourceManager.Default.GetMLString("ZRN_DECELERATION_INPUT_TURNED_ON"), string.Empty, true, new string[] { XMLResourceManager.Default.GetMLString("ZRN_DECELERATION_INPUT_TURNED_ON"), XMLResourceManager.Default.GetMLString("ZRN_DECELERATION_INPUT_TURNED_OFF") });
                        break;
                    case EnumFunctionItemsForZRN.ReversibleOperation:
                        // Its items depend on the instruction number selected at this moment,
                        // which GenerateInstructionType has already set.
                        SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("PULSST_REVERSIBLE"), string.Empty, XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"), string.Empty, true, GetReversibleControlEnableTypeList());
                        break;
                    case EnumFunctionItemsForZRN.ControlDirection:
                        // Direction starts hidden with the forward item parked in Tag, and
                        // CellValueChanged shows it only for an enabled reversible type.
                        SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("CONTROL_DIRECTION"), string.Empty, XMLResourceManager.Default.GetMLString("IDS_RAMPST_DIRECTION_FORWARD"), string.Empty, true, new string[] { XMLResourceManager.Default.GetMLString("IDS_RAMPST_DIRECTION_FORWARD"), XMLResourceManager.Default.GetMLString("IDS_RAMPST_DIRECTION_REVERSE") });
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// A null argument leaves that part of the row unchanged, while string.Empty clears it.
        /// Passing cmbItems replaces the Setting cell with a new combo cell, so value and tag are
        /// written after it. DisplayStyle Nothing hides the drop-down button until the cell is
        /// edited. A rowIndex of -1 from GetRowIndex is ignored.
        /// </summary>
        private void SetRowData(int rowIndex, string function, string settingValue, string settingTag, string description, bool isReadOnly, string[] cmbItems = null)
        {
            if (rowIndex == -1)
            {
                return;
            }

            if (cmbItems != null)
            {
                // The new combo cell replaces the old one entirely, so its previous value, Tag and
                // read-only state are lost unless passed again in this call.
                DataGridViewComboBoxCell cmb = new DataGridViewComboBoxCell();
                cmb.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                cmb.Items.AddRange(cmbItems);
                this.gridDataLoggingSettings[(int)Columns.Setting, rowIndex] = cmb;
            }

            if (function != null)
            {
                gridDataLoggingSettings[(int)Columns.Function, rowIndex].Value = function;
            }

            if (settingValue != null)
            {
                gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value = settingValue;
            }

            if (settingTag != null)
            {
                gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Tag = settingTag;
            }
            
            if (description != null)
            {
                gridDataLoggingSettings[(int)Columns.Description, rowIndex].Value = description;
            }

            // Read-only state and its colours are applied on every call, even when every other
            // argument is null.
            SetCellReadOnly((int)Columns.Setting, rowIndex, isReadOnly);
        }

        /// <summary>
        /// Only the first five characters, such as "ZRN 3", are compared, and any other text
        /// throws.
        /// </summary>
        private InstructionTypes GetInstructionType()
        {
            // Substring throws if the selected text is shorter than five characters. The items
            // GenerateInstructionType builds are always longer.
            string itemText = cmbInstructionType.SelectedItem.ToString().Substring(0, 5);
            switch (itemText)
            {
                case "ZRN 1":
                    return InstructionTypes.ZRN1;
                case "ZRN 2":
                    return InstructionTypes.ZRN2;
                case "ZRN 3":
                    return InstructionTypes.ZRN3;
                case "ZRN 4":
                    return InstructionTypes.ZRN4;
                default:
                    throw new Exception("Invalid Instruction Type.");
            }
        }

        /// <summary>
        /// Selects the first item that starts with the number. If the PLC offers no such item, the
        /// selection stays where it was.
        /// </summary>
        private void SetInsctructionType(InstructionTypes type)
        {
            string itemText;

            switch (type)
            {
                case InstructionTypes.ZRN1:
                    itemText = "ZRN 1";
                    break;
                case InstructionTypes.ZRN2:
                    itemText = "ZRN 2";
                    break;
                case InstructionTypes.ZRN3:
                    itemText = "ZRN 3";
                    break;
                case InstructionTypes.ZRN4:
                    itemText = "ZRN 4";
                    break;
                default:
                    throw new Exception("Invalid Instruction Type.");
            }

            // Items are scanned in list order, and the first whose text begins with itemText is
            // selected. This raises cmbInstructionType_SelectedIndexChanged when the index
            // changes.
            for (int index = 0; index < cmbInstructionType.Items.Count; index++)
            {
                if (cmbInstructionType.Items[index].ToString().StartsWith(itemText))
                {
                    cmbInstructionType.SelectedIndex = index;
                    return;
                }
            }
        }

        private void GetMaxAndMinFrequency(out int minValue, out int maxValue, out int incrementValue)
        {
            // The range depends on GetInstructionType, so an unrecognised combo text throws before
            // any range is read.
            switch (GetInstructionType())
            {
                case InstructionTypes.ZRN1:
                case InstructionTypes.ZRN2:
                    PLCTypeDependentFunctionality.Instance.GetMinAndMaxPulseFrequencyForZRN1and2(0, out minValue, out maxValue, out incrementValue);
                    break;
                case InstructionTypes.ZRN3:
                case InstructionTypes.ZRN4:
                    PLCTypeDependentFunctionality.Instance.GetMinAndMaxPulseFrequencyForZRN3and4(out minValue, out maxValue, out incrementValue);
                    break;
                default:
                    throw new Exception("Invalid Instruction Type.");
            }
        }

        /// <summary>
        /// Read-only cells use the control colour and editable ones the window colour, in the
        /// selected state as well, so selection does not change how they look. Rows beyond the grid
        /// are ignored.
        /// </summary>
        private void SetCellReadOnly(int columnIndex, int rowIndex, bool isReadOnly)
        {
             if (gridDataLoggingSettings.Rows.Count <= rowIndex)
            {
                return;
            }

             gridDataLoggingSettings[columnIndex, rowIndex].ReadOnly = isReadOnly;

             if (isReadOnly == true)
             {
                 gridDataLoggingSettings[columnIndex, rowIndex].Style.BackColor = SystemColors.Control;
                 gridDataLoggingSettings[columnIndex, rowIndex].Style.SelectionBackColor = SystemColors.Control;
             }
             else
             {
                 gridDataLoggingSettings[columnIndex, rowIndex].Style.BackColor = SystemColors.Window;
                 gridDataLoggingSettings[columnIndex, rowIndex].Style.SelectionBackColor = SystemColors.Window;
             }
        }

        /// <summary>
        /// Row i of the grid holds function i of the PLC list, because GenerateDataLoggingSettings
        /// adds rows in that order. Returns -1 when the function is not in the list or its row does
        /// not exist yet, as happens before the grid is filled in the constructor.
        /// </summary>
        private int GetRowIndex(EnumFunctionItemsForZRN function)
        {
            // Fetched on each call. The first matching entry wins if a function appears twice.
            List<EnumFunctionItemsForZRN> lstFunctions = PLCTypeDependentFunctionality.Instance.GetFC6AStandardModeFunctionsListForZRN();
            for (int index = 0; index < lstFunctions.Count; index++)
            {
                if ((lstFunctions[index] == function) && (gridDataLoggingSettings.Rows.Count > index))
                {
                    return index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Checks S1, S2, S3, S4, D1 and D2 in that order and stops at the first failure, bringing
        /// the device tab forward and focusing that tag name. S2 is checked only in standard mode,
        /// and S4 and D2 only in standard mode with the second mode item, the same conditions
        /// SaveSymbol uses.
        /// </summary>
        private bool ValidateDeviceTab()
        {
            //Validate S1
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            // The three checks short-circuit: a blank box is reported before registration is
            // checked, and ValidateOperands runs only for a registered tag. The number given to
            // GetTagOperand runs from 1 for S1 to 6 for D2 in the checks below.
            if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { txtS1TagName }) ||
                !HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtS1TagName}) ||
                !HelperFunctions.ValidateOperands("ZRN", (Globals.Constants.CursorTypes.ZRN).ToString(), EnumDataTypes.NoDataType, new TagOperand[] { HelperFunctions.GetTagOperand(Globals.Constants.CursorTypes.ZRN, EnumDataTypes.NoDataType, symbolTable, 1, txtS1DeviceAddress.Text, false, -1, txtS1TagName) }))
            {
                // The tab is switched before Focus so the box is on the visible page when it takes
                // focus.
                tabPulse.SelectedTab = pageDevice;
                this.txtS1TagName.Focus();
                return false;
            }

            //Validate S2
            if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1"))
            {
                if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { txtS2TagName }) ||
                    !HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtS2TagName }) ||
                    !HelperFunctions.ValidateOperands("ZRN", (Globals.Constants.CursorTypes.ZRN).ToString(), EnumDataTypes.NoDataType, new TagOperand[] { HelperFunctions.GetTagOperand(Globals.Constants.CursorTypes.ZRN, EnumDataTypes.NoDataType, symbolTable, 2, txtS2DeviceAddress.Text, false, -1, txtS2TagName) }))
                {

                    tabPulse.SelectedTab = pageDevice;
                    this.txtS2TagName.Focus();
                    return false;
                }
            }

            //Validate S3
            if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { txtS3TagName }) ||
                !HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtS3TagName }) ||
                !HelperFunctions.ValidateOperands("ZRN", (Globals.Constants.CursorTypes.ZRN).ToString(), EnumDataTypes.NoDataType, new TagOperand[] { HelperFunctions.GetTagOperand(Globals.Constants.CursorTypes.ZRN, EnumDataTypes.NoDataType, symbolTable, 3, txtS3DeviceAddress.Text, false, -1, txtS3TagName) }))
            {
                tabPulse.SelectedTab = pageDevice;
                this.txtS3TagName.Focus();
                return false;
            }

            //Validate S4
            if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1") &&
                GetSettingValue(EnumFunctionItemsForZRN.Mode) == XMLResourceManager.Default.GetMLString("ZRN_MODE_1"))
            {
                if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { txtS4TagName }) ||
                    !HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtS4TagName }) ||
                    !HelperFunctions.ValidateOperands("ZRN", (Globals.Constants.CursorTypes.ZRN).ToString(), EnumDataTypes.NoDataType, new TagOperand[] { HelperFunctions.GetTagOperand(Globals.Constants.CursorTypes.ZRN, EnumDataTypes.NoDataType, symbolTable, 4, txtS4DeviceAddress.Text, false, -1, txtS4TagName) }))
                {
                    tabPulse.SelectedTab = pageDevice;
                    this.txtS4TagName.Focus();
                    return false;
                }
            }

            //Validate D1
            if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { txtD1TagName }) ||
                !HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtD1TagName }) ||
                !HelperFunctions.ValidateOperands("ZRN", (Globals.Constants.CursorTypes.ZRN).ToString(), EnumDataTypes.NoDataType, new TagOperand[] { HelperFunctions.GetTagOperand(Globals.Constants.CursorTypes.ZRN, EnumDataTypes.NoDataType, symbolTable, 5, txtD1DeviceAddress.Text, false, -1, txtD1TagName) }))
            {
                tabPulse.SelectedTab = pageDevice;
                this.txtD1TagName.Focus();
                return false;
            }

            //Validate D2
            if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1") &&
                GetSettingValue(EnumFunctionItemsForZRN.Mode) == XMLResourceManager.Default.GetMLString("ZRN_MODE_1"))
            {
                if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { txtD2TagName }) ||
                    !HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtD2TagName }) ||
                    !HelperFunctions.ValidateOperands("ZRN", (Globals.Constants.CursorTypes.ZRN).ToString(), EnumDataTypes.NoDataType, new TagOperand[] { HelperFunctions.GetTagOperand(Globals.Constants.CursorTypes.ZRN, EnumDataTypes.NoDataType, symbolTable, 6, txtD2DeviceAddress.Text, false, -1, txtD2TagName) }))
                {
                    tabPulse.SelectedTab = pageDevice;
                    this.txtD2TagName.Focus();
                    return false;
                }
            }

            // Check If first digit of D1 Is 0

            if (EnumLastDigit.Zero == PLCTypeDependentFunctionality.Instance.GetLastDigitOfD1DevicceMustBe0ForZRN())
            {
                // Runs only when the PLC type requires it and after every operand has passed.
                // IsZeroFirstDigit judges the D1 operand that GetTagOperand builds.
                if (false == GlobalFunctions.IsZeroFirstDigit(HelperFunctions.GetTagOperand(Globals.Constants.CursorTypes.ZRN, EnumDataTypes.NoDataType, symbolTable, 3, txtD1DeviceAddress.Text, false, -1, txtD1TagName)))
                {
                    HelperFunctions.ShowError(16, string.Empty, string.Empty);
                    this.txtD1TagName.Focus();

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Read-only rows are hidden or fixed and are skipped. Ranges are inclusive.
        /// </summary>
        private bool ValidateSettingsTab()
        {
            // The settings tab is removed in compatibility mode, and then nothing on it is
            // validated.
            if (!this.tabPulse.TabPages.Contains(this.pageSettings))
            {
                return true;
            }

            //Validate Cell of NUMERIC only
            int minValue;
            int maxValue;
            int incrementValue;
            long value;
            // lstFunctions is indexed by grid row, so the grid must not have more rows than the
            // list.
            List<EnumFunctionItemsForZRN> lstFunctions = PLCTypeDependentFunctionality.Instance.GetFC6AStandardModeFunctionsListForZRN();

            // Rows are checked top to bottom, so the first bad row in grid order gets the message
            // and the focus.
            for (int rowIndex = 0; rowIndex < gridDataLoggingSettings.Rows.Count; rowIndex++)
            {
                // Hidden mode-1 rows are read-only and skipped, so their parked Tag values are not
                // checked.
                if (gridDataLoggingSettings[(int)Columns.Setting, rowIndex].ReadOnly == true)
                {
                    continue;
                }

                switch (lstFunctions[rowIndex])
                {
                    // These rows take their values from item lists or are never edited, so they
                    // pass without a check.
                    case EnumFunctionItemsForZRN.Mode:
                    case EnumFunctionItemsForZRN.ErrorStatus:
                    case EnumFunctionItemsForZRN.ReversibleOperation:
                    case EnumFunctionItemsForZRN.ControlDirection:
                        break;
                    case EnumFunctionItemsForZRN.InitialPulseFrequency:
                    case EnumFunctionItemsForZRN.CreepPulseFrequency:
                        // The frequency range depends on the instruction number: ZRN 1 and 2 share
                        // one range, ZRN 3 and 4 another.
                        GetMaxAndMinFrequency(out minValue, out maxValue, out incrementValue);

                        // Example: if the lookup gave a minimum of 10 and a maximum of 1000, a
                        // typed 9 would fail and a typed 1000 would pass.
                        if (!IsWithinRange(GetCellNumberValue((int)Columns.Setting, rowIndex), minValue, maxValue))
                        {
                            FocusSettingValue(rowIndex);
                            return false;
                        }
                  
                        break;
                    case EnumFunctionItemsForZRN.SlowPulseFrequency:
                        // Slow pulse frequency is limited to 15 through 100000 whatever the
                        // instruction number.
                        if (!IsWithinRange(GetCellNumberValue((int)Columns.Setting, rowIndex), 15, 100000))
                        {
                            FocusSettingValue(rowIndex);
                            return false;
                        }
                        break;
                    case EnumFunctionItemsForZRN.AccelerationTime:
                        value = GetCellNumberValue((int)Columns.Setting, rowIndex);
                        // Example: 5 fails the range check, and the step check below is never
                        // reached.
                        if (!IsWithinRange(value, 10, 10000))
                        {
                            FocusSettingValue(rowIndex);
                            return false;
                        }

                        // Times must be whole multiples of 10, so 120 passes and 125 is rejected.
                        if ((value % 10) != 0)
                        {
                            // The step error has its own message, shown only after the value has
                            // passed the range check.
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("JOG1_ERROR_MESSAGE_01"),XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FocusSettingValue(rowIndex);
                            return false;
                        }
                        break;
                    case EnumFunctionItemsForZRN.DecelerationTime:
                        value = GetCellNumberValue((int)Columns.Setting, rowIndex);
                        if (!IsWithinRange(value, 10, 10000))
                        {
                            FocusSettingValue(rowIndex);
                            return false;
                        }

                        if ((value % 10) != 0)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("JOG1_ERROR_MESSAGE_01"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FocusSettingValue(rowIndex);
                            return false;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Reached when no editable row failed, including a grid with no rows.
            return true;
        }

        /// <summary>
        /// The current cell is set before the tab switches, and BeginEdit(true) selects the whole
        /// text for retyping.
        /// </summary>
        private void FocusSettingValue(int rowIndex)
        {
            this.gridDataLoggingSettings.CurrentCell = this.gridDataLoggingSettings[(int)Columns.Setting, rowIndex];
            this.tabPulse.SelectedTab = this.pageSettings;
            this.gridDataLoggingSettings.Focus();
            this.gridDataLoggingSettings.BeginEdit(true);
        }

        private void SetSymbolData()
        {
            // Fetched once and shared by every operand registered below.
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);

            // S1, S3 and D1 are registered in every mode, and the others follow the conditions
            // below.
            SetSymbolData(symbolTable, symbolTableID, this.txtS1TagName.Text, this.txtS1DeviceAddress.Text, this.txtS1Comment.Text, isSymbolS1);

            // S2, S4 and D2 follow the same mode conditions as SaveSymbol.
            if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1"))
            {
                SetSymbolData(symbolTable, symbolTableID, this.txtS2TagName.Text, this.txtS2DeviceAddress.Text, this.txtS2Comment.Text, isSymbolS2);
            }

            SetSymbolData(symbolTable, symbolTableID, this.txtS3TagName.Text, this.txtS3DeviceAddress.Text, this.txtS3Comment.Text, isSymbolS3);

            if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1") &&
                GetSettingValue(EnumFunctionItemsForZRN.Mode) == XMLResourceManager.Default.GetMLString("ZRN_MODE_1"))
            {
                SetSymbolData(symbolTable, symbolTableID, this.txtS4TagName.Text, this.txtS4DeviceAddress.Text, this.txtS4Comment.Text, isSymbolS4);
            }

            SetSymbolData(symbolTable, symbolTableID, this.txtD1TagName.Text, this.txtD1DeviceAddress.Text, this.txtD1Comment.Text, isSymbolD1);

            if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_ZRN1") &&
                GetSettingValue(EnumFunctionItemsForZRN.Mode) == XMLResourceManager.Default.GetMLString("ZRN_MODE_1"))
            {
                SetSymbolData(symbolTable, symbolTableID, this.txtD2TagName.Text, this.txtD2DeviceAddress.Text, this.txtD2Comment.Text, isSymbolD2);
            }
        }

        /// <summary>
        /// isSymbol is the result HandleTagNameTextChangeEvent gave for the field. When it is false
        /// a new symbol is added. When it is true, a symbol returned by CheckAndAddNewSymbol is
        /// marked used and given the dialog comment.
        /// </summary>
        private void SetSymbolData(ISymbolTable symbolTbl, int sybmolTblID,
                                   string tagName, string allocationNo, string comment, bool isSymbol)
        {
            if (!isSymbol)
            {
                // Registered with the dialog's comment and with Operand1 as the field type, the
                // same type SaveSymbol gives each operand.
                tagManager.AddNewSymbol(sybmolTblID, tagName, comment, allocationNo, true, SymbolProperties.DEVICE, EnumOperandFieldType.Operand1);
            }
            else
            {
                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTbl, tagName, allocationNo, comment, true);

                // A null return means there is nothing to update, and no error is shown.
                if (symbol != null)
                {
                    symbol.SetIsUsed(true);
                    symbol.SetComment(comment);
                }
            }
        }

        /// <summary>
        /// Always reads the Setting column; columnIndex only chooses where the fallback is written,
        /// and every caller passes Setting. Text that is not a 32-bit integer, blank included,
        /// becomes Int32.MaxValue, is written back into the cell, and then fails the range check. A
        /// null value converts to 0.
        /// </summary>
        private int GetCellNumberValue(int columnIndex, int rowIndex)
        {
            int value;

            try
            {
                // Example: "250" gives 250. "2.5" and "99999999999" both fail conversion and
                // become Int32.MaxValue, which then fails any range check in ValidateSettingsTab.
                value = Convert.ToInt32(gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value);
            }
            catch
            {
                value = Int32.MaxValue;
                // Writing the fallback into the cell shows the user the value that failed.
                gridDataLoggingSettings[columnIndex, rowIndex].Value = value.ToString();
            }

            return value;
        }

        /// <summary>
        /// Shows the out-of-range message itself, so callers only move focus.
        /// </summary>
        private bool IsWithinRange(long value, long min, long max)
        {
            // Example: with a maximum of 10000, the value 10000 passes and 10001 fails.
            if ((value > max) || (value < min))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_CONSTANT_OUTOF_RANGE"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
       
        /// <summary>
        /// A null symbol leaves the text unchanged. A chosen tag is written to Text, whose
        /// TextChanged handler refreshes the address and comment.
        /// </summary>
        private void ShowTagEditor(TextBox textbox)
        {
            // The using block disposes the picker once ShowDialog returns.
            using (TagNameEditor tagDialog = new TagNameEditor(tagManager, symbolTableID))
            {
                // The callback captures textbox, so one picker routine serves all six operands.
                tagDialog.selectedTag = (symbol, symbolID) =>
                {
                    if (symbol == null)
                    {
                        return;
                    }

                    textbox.Text = symbol.GetTagName(false);
                };
                // Shown modally with this form as owner, so the dialog waits until a tag is picked
                // or the picker is closed.
                tagDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Runs when the box loses focus. Empty boxes are skipped.
        /// </summary>
        private void ProcessTagName(TextBox textbox)
        {
            if (string.IsNullOrEmpty(textbox.Text))
            {
                return;
            }

            // The processed name replaces the typed one. When it differs, the box's TextChanged
            // handler runs again and recomputes the symbol flag.
            textbox.Text = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), textbox.Text);
        }

        /// <summary>
        /// Items are always added in the order REVERSIBLE0, REVERSIBLE1, REVERSIBLE2, but only
        /// those the instruction supports. The saved reversible index is a position in this list,
        /// so when NotSupported is absent the first enabled type is stored as "0".
        /// </summary>
        private string[] GetReversibleControlEnableTypeList()
        {
            List<EnumReversibleControlEnableTypeForZRN> enableTypeList;

            // ZRN 1 and 2 share one PLC list, and ZRN 3 and 4 share another.
            switch (GetInstructionType())
            {
                case InstructionTypes.ZRN1:
                case InstructionTypes.ZRN2:
                    enableTypeList = PLCTypeDependentFunctionality.Instance.GetReversibleControlEnableTypeListForZRN1and2();
                    break;
                case InstructionTypes.ZRN3:
                case InstructionTypes.ZRN4:
                    enableTypeList = PLCTypeDependentFunctionality.Instance.GetReversibleControlEnableTypeListForZRN3and4();
                    break;
                default:
                    throw new Exception("Invalid Instruction Type.");
            }

            List<string> strItems = new List<string>();
            // Example: a list holding only NotSupported gives one item, which callers show
            // read-only. TA and TB without NotSupported give two items, which callers make
            // editable.
            if (enableTypeList.Contains(EnumReversibleControlEnableTypeForZRN.NotSupported))
            {
                strItems.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"));
            }

            if (enableTypeList.Contains(EnumReversibleControlEnableTypeForZRN.TA_ReversibleControlEnable))
            {
                strItems.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE1"));
            }

            if (enableTypeList.Contains(EnumReversibleControlEnableTypeForZRN.TB_ReverseControlEnable))
            {
                strItems.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE2"));
            }

            return strItems.ToArray();
        }
        #endregion Method(s)

        #region Inherited Method(s)
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, after the components container is disposed when there is one.
            base.Dispose(disposing);
        }
        #endregion Inherited Method(s)

        #region InitializeComponent
        /// <summary>
        /// Creates and places every control, adds the grid's four columns in the order Columns
        /// expects, and hooks the handlers, including CellValueChanged and both combos'
        /// SelectedIndexChanged, before the constructor fills any data. Address and comment boxes
        /// are disabled, so they change only through tag lookups. KeyPreview lets ZRNDialog_KeyDown
        /// see F1 first. The title and tab captions set here are later replaced by the constructor
        /// and the string update.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPulse = new System.Windows.Forms.TabControl();
            this.pageDevice = new System.Windows.Forms.TabPage();
            this.lblS4 = new DevComponents.DotNetBar.LabelX();
            this.btnS4TagName = new DevComponents.DotNetBar.ButtonX();
            this.txtS4TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtS4DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS4Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblS3 = new DevComponents.DotNetBar.LabelX();
            this.btnS3TagName = new DevComponents.DotNetBar.ButtonX();
            this.txtS3TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtS3DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS3Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblD2 = new DevComponents.DotNetBar.LabelX();
            this.btnD2TagName = new DevComponents.DotNetBar.ButtonX();
            this.txtD2TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtD2DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtD2Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblD1 = new DevComponents.DotNetBar.LabelX();
            this.btnD1TagName = new DevComponents.DotNetBar.ButtonX();
            this.btnS1TagName = new DevComponents.DotNetBar.ButtonX();
            this.txtD1TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtD1DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS1Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtD1Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS1DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS1TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblS2 = new DevComponents.DotNetBar.LabelX();
            this.lblS1 = new DevComponents.DotNetBar.LabelX();
            this.btnS2TagName = new DevComponents.DotNetBar.ButtonX();
            this.txtS2Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS2TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtS2DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.lblDeviceAddress = new DevComponents.DotNetBar.LabelX();
            this.lblTagName = new DevComponents.DotNetBar.LabelX();
            this.cmbInstructionType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.pageSettings = new System.Windows.Forms.TabPage();
            this.gridDataLoggingSettings = new System.Windows.Forms.DataGridView();
            this.colFunction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.cmbCompatibleMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPulse.SuspendLayout();
            this.pageDevice.SuspendLayout();
            this.pageSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataLoggingSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPulse
            // 
            this.tabPulse.Controls.Add(this.pageDevice);
            this.tabPulse.Controls.Add(this.pageSettings);
            this.tabPulse.Location = new System.Drawing.Point(12, 12);
            this.tabPulse.Name = "tabPulse";
            this.tabPulse.SelectedIndex = 0;
            this.tabPulse.Size = new System.Drawing.Size(1040, 280);
            this.tabPulse.TabIndex = 0;
            // 
            // pageDevice
            // 
            this.pageDevice.BackColor = System.Drawing.SystemColors.Control;
            this.pageDevice.Controls.Add(this.lblS4);
            this.pageDevice.Controls.Add(this.btnS4TagName);
            this.pageDevice.Controls.Add(this.txtS4TagName);
            this.pageDevice.Controls.Add(this.txtS4DeviceAddress);
            this.pageDevice.Controls.Add(this.txtS4Comment);
            this.pageDevice.Controls.Add(this.lblS3);
            this.pageDevice.Controls.Add(this.btnS3TagName);
            this.pageDevice.Controls.Add(this.txtS3TagName);
            this.pageDevice.Controls.Add(this.txtS3DeviceAddress);
            this.pageDevice.Controls.Add(this.txtS3Comment);
            this.pageDevice.Controls.Add(this.lblD2);
            this.pageDevice.Controls.Add(this.btnD2TagName);
            this.pageDevice.Controls.Add(this.txtD2TagName);
            this.pageDevice.Controls.Add(this.txtD2DeviceAddress);
            this.pageDevice.Controls.Add(this.txtD2Comment);
            this.pageDevice.Controls.Add(this.lblD1);
            this.pageDevice.Controls.Add(this.btnD1TagName);
            this.pageDevice.Controls.Add(this.btnS1TagName);
            this.pageDevice.Controls.Add(this.txtD1TagName);
            this.pageDevice.Controls.Add(this.txtD1DeviceAddress);
            this.pageDevice.Controls.Add(this.txtS1Comment);
            this.pageDevice.Controls.Add(this.txtD1Comment);
            this.pageDevice.Controls.Add(this.txtS1DeviceAddress);
            this.pageDevice.Controls.Add(this.txtS1TagName);
            this.pageDevice.Controls.Add(this.lblS2);
            this.pageDevice.Controls.Add(this.lblS1);
            this.pageDevice.Controls.Add(this.btnS2TagName);
            this.pageDevice.Controls.Add(this.txtS2Comment);
            this.pageDevice.Controls.Add(this.txtS2TagName);
            this.pageDevice.Controls.Add(this.txtS2DeviceAddress);
            this.pageDevice.Controls.Add(this.lblComment);
            this.pageDevice.Controls.Add(this.lblDeviceAddress);
            this.pageDevice.Controls.Add(this.lblTagName);
            this.pageDevice.Controls.Add(this.cmbInstructionType);
            this.pageDevice.Location = new System.Drawing.Point(4, 22);
            this.pageDevice.Name = "pageDevice";
            this.pageDevice.Padding = new System.Windows.Forms.Padding(3);
            this.pageDevice.Size = new System.Drawing.Size(1032, 254);
            this.pageDevice.TabIndex = 0;
            this.pageDevice.Tag = "TXT=DEVICES_0;";
            this.pageDevice.Text = "Devices";
            // 
            // lblS4
            // 
            this.lblS4.AutoSize = true;
            // 
            // 
            // 
            this.lblS4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS4.BackColor = System.Drawing.SystemColors.Control;
            this.lblS4.Location = new System.Drawing.Point(582, 34);
            this.lblS4.Name = "lblS4";
            this.lblS4.Size = new System.Drawing.Size(91, 17);
            this.lblS4.TabIndex = 19;
            this.lblS4.Tag = "TXT=S4_ZRN_FC6A;;";
            this.lblS4.Text = "S4 (Origin Input)";
            // 
            // btnS4TagName
            // 
            this.btnS4TagName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnS4TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnS4TagName.Location = new System.Drawing.Point(681, 59);
            this.btnS4TagName.Name = "btnS4TagName";
            this.btnS4TagName.Size = new System.Drawing.Size(18, 17);
            this.btnS4TagName.TabIndex = 21;
            this.btnS4TagName.TabStop = false;
            this.btnS4TagName.Tag = "4";
            this.btnS4TagName.Text = "...";
            this.btnS4TagName.Click += new System.EventHandler(this.btnS4TagName_Click);
            // 
            // txtS4TagName
            // 
            this.txtS4TagName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtS4TagName.Border.Class = "TextBoxBorder";
            this.txtS4TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS4TagName.ForeColor = System.Drawing.Color.Black;
            this.txtS4TagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtS4TagName.IsExistAutoCompListData = false;
            this.txtS4TagName.IsItemSelectedEnter = false;
            this.txtS4TagName.Location = new System.Drawing.Point(584, 57);
            this.txtS4TagName.MaxLength = 20;
            this.txtS4TagName.Name = "txtS4TagName";
            this.txtS4TagName.Size = new System.Drawing.Size(117, 21);
            this.txtS4TagName.TabIndex = 20;
            this.txtS4TagName.TextChanged += new System.EventHandler(this.txtS4TagName_TextChanged);
            this.txtS4TagName.Leave += new System.EventHandler(this.txtS4TagName_Leave);
            // 
            // txtS4DeviceAddress
            // 
            // 
            // 
            // 
            this.txtS4DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtS4DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS4DeviceAddress.Enabled = false;
            this.txtS4DeviceAddress.ForeColor = System.Drawing.Color.Black;
            this.txtS4DeviceAddress.Location = new System.Drawing.Point(584, 88);
            this.txtS4DeviceAddress.MaxLength = 9;
            this.txtS4DeviceAddress.Name = "txtS4DeviceAddress";
            this.txtS4DeviceAddress.Size = new System.Drawing.Size(117, 21);
            this.txtS4DeviceAddress.TabIndex = 22;
            // 
            // txtS4Comment
            // 
            this.txtS4Comment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtS4Comment.Border.Class = "TextBoxBorder";
            this.txtS4Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS4Comment.Enabled = false;
            this.txtS4Comment.Location = new System.Drawing.Point(584, 135);
            this.txtS4Comment.MaxLength = 80;
            this.txtS4Comment.Multiline = true;
            this.txtS4Comment.Name = "txtS4Comment";
            this.txtS4Comment.Size = new System.Drawing.Size(117, 100);
            this.txtS4Comment.TabIndex = 23;
            // 
            // lblS3
            // 
            this.lblS3.AutoSize = true;
            // 
            // 
            // 
            this.lblS3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS3.BackColor = System.Drawing.SystemColors.Control;
            this.lblS3.Location = new System.Drawing.Point(444, 34);
            this.lblS3.Name = "lblS3";
            this.lblS3.Size = new System.Drawing.Size(124, 17);
            this.lblS3.TabIndex = 14;
            this.lblS3.Tag = "TXT=SOURCE_03;";
            this.lblS3.Text = "S3 (Deceleration Input)";
            // 
            // btnS3TagName
            // 
            this.btnS3TagName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnS3TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnS3TagName.Location = new System.Drawing.Point(543, 59);
            this.btnS3TagName.Name = "btnS3TagName";
            this.btnS3TagName.Size = new System.Drawing.Size(18, 17);
            this.btnS3TagName.TabIndex = 16;
            this.btnS3TagName.TabStop = false;
            this.btnS3TagName.Tag = "3";
            this.btnS3TagName.Text = "...";
            this.btnS3TagName.Click += new System.EventHandler(this.btnS3TagName_Click);
            // 
            // txtS3TagName
            // 
            this.txtS3TagName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtS3TagName.Border.Class = "TextBoxBorder";
            this.txtS3TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS3TagName.ForeColor = System.Drawing.Color.Black;
            this.txtS3TagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtS3TagName.IsExistAutoCompListData = false;
            this.txtS3TagName.IsItemSelectedEnter = false;
            this.txtS3TagName.Location = new System.Drawing.Point(444, 57);
            this.txtS3TagName.MaxLength = 20;
            this.txtS3TagName.Name = "txtS3TagName";
            this.txtS3TagName.Size = new System.Drawing.Size(117, 21);
            this.txtS3TagName.TabIndex = 15;
            this.txtS3TagName.TextChanged += new System.EventHandler(this.txtS3TagName_TextChanged);
            this.txtS3TagName.Leave += new System.EventHandler(this.txtS3TagName_Leave);
            // 
            // txtS3DeviceAddress
            // 
            // 
            // 
            // 
            this.txtS3DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtS3DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS3DeviceAddress.Enabled = false;
            this.txtS3DeviceAddress.ForeColor = System.Drawing.Color.Black;
            this.txtS3DeviceAddress.Location = new System.Drawing.Point(444, 88);
            this.txtS3DeviceAddress.MaxLength = 9;
            this.txtS3DeviceAddress.Name = "txtS3DeviceAddress";
            this.txtS3DeviceAddress.Size = new System.Drawing.Size(117, 21);
            this.txtS3DeviceAddress.TabIndex = 17;
            // 
            // txtS3Comment
            // 
            this.txtS3Comment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtS3Comment.Border.Class = "TextBoxBorder";
            this.txtS3Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS3Comment.Enabled = false;
            this.txtS3Comment.Location = new System.Drawing.Point(444, 135);
            this.txtS3Comment.MaxLength = 80;
            this.txtS3Comment.Multiline = true;
            this.txtS3Comment.Name = "txtS3Comment";
            this.txtS3Comment.Size = new System.Drawing.Size(117, 100);
            this.txtS3Comment.TabIndex = 18;
            // 
            // lblD2
            // 
            this.lblD2.AutoSize = true;
            // 
            // 
            // 
            this.lblD2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblD2.BackColor = System.Drawing.SystemColors.Control;
            this.lblD2.Location = new System.Drawing.Point(864, 34);
            this.lblD2.Name = "lblD2";
            this.lblD2.Size = new System.Drawing.Size(126, 17);
            this.lblD2.TabIndex = 29;
            this.lblD2.Tag = "TXT=D1_ZRN_FC6A;";
            this.lblD2.Text = "D2 (Completion Output)";
            // 
            // btnD2TagName
            // 
            this.btnD2TagName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnD2TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnD2TagName.Location = new System.Drawing.Point(961, 59);
            this.btnD2TagName.Name = "btnD2TagName";
            this.btnD2TagName.Size = new System.Drawing.Size(18, 17);
            this.btnD2TagName.TabIndex = 31;
            this.btnD2TagName.TabStop = false;
            this.btnD2TagName.Tag = "3";
            this.btnD2TagName.Text = "...";
            this.btnD2TagName.Click += new System.EventHandler(this.btnD2TagName_Click);
            // 
            // txtD2TagName
            // 
            this.txtD2TagName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtD2TagName.Border.Class = "TextBoxBorder";
            this.txtD2TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD2TagName.ForeColor = System.Drawing.Color.Black;
            this.txtD2TagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtD2TagName.IsExistAutoCompListData = false;
            this.txtD2TagName.IsItemSelectedEnter = false;
            this.txtD2TagName.Location = new System.Drawing.Point(864, 57);
            this.txtD2TagName.MaxLength = 20;
            this.txtD2TagName.Name = "txtD2TagName";
            this.txtD2TagName.Size = new System.Drawing.Size(117, 21);
            this.txtD2TagName.TabIndex = 30;
            this.txtD2TagName.TextChanged += new System.EventHandler(this.txtD2TagName_TextChanged);
            this.txtD2TagName.Leave += new System.EventHandler(this.txtD2TagName_Leave);
            // 
            // txtD2DeviceAddress
            // 
            // 
            // 
            // 
            this.txtD2DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtD2DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD2DeviceAddress.Enabled = false;
            this.txtD2DeviceAddress.ForeColor = System.Drawing.Color.Black;
            this.txtD2DeviceAddress.Location = new System.Drawing.Point(864, 88);
            this.txtD2DeviceAddress.MaxLength = 9;
            this.txtD2DeviceAddress.Name = "txtD2DeviceAddress";
            this.txtD2DeviceAddress.Size = new System.Drawing.Size(117, 21);
            this.txtD2DeviceAddress.TabIndex = 32;
            // 
            // txtD2Comment
            // 
            this.txtD2Comment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtD2Comment.Border.Class = "TextBoxBorder";
            this.txtD2Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD2Comment.Enabled = false;
            this.txtD2Comment.Location = new System.Drawing.Point(864, 135);
            this.txtD2Comment.MaxLength = 80;
            this.txtD2Comment.Multiline = true;
            this.txtD2Comment.Name = "txtD2Comment";
            this.txtD2Comment.Size = new System.Drawing.Size(117, 100);
            this.txtD2Comment.TabIndex = 33;
            // 
            // lblD1
            // 
            this.lblD1.AutoSize = true;
            // 
            // 
            // 
            this.lblD1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblD1.BackColor = System.Drawing.SystemColors.Control;
            this.lblD1.Location = new System.Drawing.Point(724, 34);
            this.lblD1.Name = "lblD1";
            this.lblD1.Size = new System.Drawing.Size(116, 17);
            this.lblD1.TabIndex = 24;
            this.lblD1.Tag = "TXT=DEST_03;";
            this.lblD1.Text = "D1 (Operation Status)";
            // 
            // btnD1TagName
            // 
            this.btnD1TagName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnD1TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnD1TagName.Location = new System.Drawing.Point(821, 59);
            this.btnD1TagName.Name = "btnD1TagName";
            this.btnD1TagName.Size = new System.Drawing.Size(18, 17);
            this.btnD1TagName.TabIndex = 26;
            this.btnD1TagName.TabStop = false;
            this.btnD1TagName.Tag = "3";
            this.btnD1TagName.Text = "...";
            this.btnD1TagName.Click += new System.EventHandler(this.btnD1TagName_Click);
            // 
            // btnS1TagName
            // 
            this.btnS1TagName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnS1TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnS1TagName.Location = new System.Drawing.Point(261, 59);
            this.btnS1TagName.Name = "btnS1TagName";
            this.btnS1TagName.Size = new System.Drawing.Size(18, 17);
            this.btnS1TagName.TabIndex = 6;
            this.btnS1TagName.TabStop = false;
            this.btnS1TagName.Tag = "1";
            this.btnS1TagName.Text = "...";
            this.btnS1TagName.Click += new System.EventHandler(this.btnS1TagName_Click);
            // 
            // txtD1TagName
            // 
            this.txtD1TagName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtD1TagName.Border.Class = "TextBoxBorder";
            this.txtD1TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD1TagName.ForeColor = System.Drawing.Color.Black;
            this.txtD1TagName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtD1TagName.IsExistAutoCompListData = false;
            this.txtD1TagName.IsItemSelectedEnter = false;
            this.txtD1TagName.Location = new System.Drawing.Point(724, 57);
            this.txtD1TagName.MaxLength = 20;
            this.txtD1TagName.Name = "txtD1TagName";
            this.txtD1TagName.Size = new System.Drawing.Size(117, 21);
            this.txtD1TagName.TabIndex = 25;
            this.txtD1TagName.TextChanged += new System.EventHandler(this.txtD1TagName_TextChanged);
            this.txtD1TagName.Leave += new System.EventHandler(this.txtD1TagName_Leave);
            // 
            // txtD1DeviceAddress
            // 
            // 
            // 
            // 
            this.txtD1DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtD1DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD1DeviceAddress.Enabled = false;
            this.txtD1DeviceAddress.ForeColor = System.Drawing.Color.Black;
            this.txtD1DeviceAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtD1DeviceAddress.Location = new System.Drawing.Point(724, 88);
            this.txtD1DeviceAddress.MaxLength = 9;
            this.txtD1DeviceAddress.Name = "txtD1DeviceAddress";
            this.txtD1DeviceAddress.Size = new System.Drawing.Size(117, 21);
            this.txtD1DeviceAddress.TabIndex = 27;
            // 
            // txtS1Comment
            // 
            this.txtS1Comment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtS1Comment.Border.Class = "TextBoxBorder";
            this.txtS1Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS1Comment.Enabled = false;
            this.txtS1Comment.Location = new System.Drawing.Point(164, 135);
            this.txtS1Comment.MaxLength = 80;
            this.txtS1Comment.Multiline = true;
            this.txtS1Comment.Name = "txtS1Comment";
            this.txtS1Comment.Size = new System.Drawing.Size(117, 100);
            this.txtS1Comment.TabIndex = 8;
            // 
            // txtD1Comment
            // 
            this.txtD1Comment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtD1Comment.Border.Class = "TextBoxBorder";
            this.txtD1Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD1Comment.Enabled = false;
            this.txtD1Comment.Location = new System.Drawing.Point(724, 135);
            this.txtD1Comment.MaxLength = 80;
            this.txtD1Comment.Multiline = true;
            this.txtD1Comment.Name = "txtD1Comment";
            this.txtD1Comment.Size = new System.Drawing.Size(117, 100);
            this.txtD1Comment.TabIndex = 28;
            // 
            // txtS1DeviceAddress
            // 
            // 
            // 
            // 
            this.txtS1DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtS1DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS1DeviceAddress.Enabled = false;
            this.txtS1DeviceAddress.ForeColor = System.Drawing.Color.Black;
            this.txtS1DeviceAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtS1DeviceAddress.Location = new System.Drawing.Point(164, 88);
            this.txtS1DeviceAddress.MaxLength = 9;
            this.txtS1DeviceAddress.Name = "txtS1DeviceAddress";
            this.txtS1DeviceAddress.Size = new System.Drawing.Size(117, 21);
            this.txtS1DeviceAddress.TabIndex = 7;
            // 
            // txtS1TagName
            // 
            this.txtS1TagName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtS1TagName.Border.Class = "TextBoxBorder";
            this.txtS1TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS1TagName.ForeColor = System.Drawing.Color.Black;
            this.txtS1TagName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtS1TagName.IsExistAutoCompListData = false;
            this.txtS1TagName.IsItemSelectedEnter = false;
            this.txtS1TagName.Location = new System.Drawing.Point(164, 57);
            this.txtS1TagName.MaxLength = 20;
            this.txtS1TagName.Name = "txtS1TagName";
            this.txtS1TagName.Size = new System.Drawing.Size(117, 21);
            this.txtS1TagName.TabIndex = 5;
            this.txtS1TagName.TextChanged += new System.EventHandler(this.txtS1TagName_TextChanged);
            this.txtS1TagName.Leave += new System.EventHandler(this.txtS1TagName_Leave);
            // 
            // lblS2
            // 
            this.lblS2.AutoSize = true;
            // 
            // 
            // 
            this.lblS2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS2.BackColor = System.Drawing.SystemColors.Control;
            this.lblS2.Location = new System.Drawing.Point(302, 35);
            this.lblS2.Name = "lblS2";
            this.lblS2.Size = new System.Drawing.Size(122, 17);
            this.lblS2.TabIndex = 9;
            this.lblS2.Tag = "TXT=SOURCE_02;";
            this.lblS2.Text = "S2 (Initialization Input)";
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            // 
            // 
            // 
            this.lblS1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS1.BackColor = System.Drawing.SystemColors.Control;
            this.lblS1.Location = new System.Drawing.Point(162, 34);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(108, 17);
            this.lblS1.TabIndex = 4;
            this.lblS1.Tag = "TXT=SOURCE_01;";
            this.lblS1.Text = "S1 (Control register)";
            // 
            // btnS2TagName
            // 
            this.btnS2TagName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnS2TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnS2TagName.Location = new System.Drawing.Point(401, 59);
            this.btnS2TagName.Name = "btnS2TagName";
            this.btnS2TagName.Size = new System.Drawing.Size(18, 17);
            this.btnS2TagName.TabIndex = 11;
            this.btnS2TagName.TabStop = false;
            this.btnS2TagName.Tag = "2";
            this.btnS2TagName.Text = "...";
            this.btnS2TagName.Click += new System.EventHandler(this.btnS2TagName_Click);
            // 
            // txtS2Comment
            // 
            this.txtS2Comment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtS2Comment.Border.Class = "TextBoxBorder";
            this.txtS2Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS2Comment.Enabled = false;
            this.txtS2Comment.Location = new System.Drawing.Point(304, 135);
            this.txtS2Comment.MaxLength = 80;
            this.txtS2Comment.Multiline = true;
            this.txtS2Comment.Name = "txtS2Comment";
            this.txtS2Comment.Size = new System.Drawing.Size(117, 100);
            this.txtS2Comment.TabIndex = 13;
            // 
            // txtS2TagName
            // 
            this.txtS2TagName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtS2TagName.Border.Class = "TextBoxBorder";
            this.txtS2TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS2TagName.ForeColor = System.Drawing.Color.Black;
            this.txtS2TagName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtS2TagName.IsExistAutoCompListData = false;
            this.txtS2TagName.IsItemSelectedEnter = false;
            this.txtS2TagName.Location = new System.Drawing.Point(304, 57);
            this.txtS2TagName.MaxLength = 20;
            this.txtS2TagName.Name = "txtS2TagName";
            this.txtS2TagName.Size = new System.Drawing.Size(117, 21);
            this.txtS2TagName.TabIndex = 10;
            this.txtS2TagName.TextChanged += new System.EventHandler(this.txtS2TagName_TextChanged);
            this.txtS2TagName.Leave += new System.EventHandler(this.txtS2TagName_Leave);
            // 
            // txtS2DeviceAddress
            // 
            // 
            // 
            // 
            this.txtS2DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtS2DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS2DeviceAddress.Enabled = false;
            this.txtS2DeviceAddress.ForeColor = System.Drawing.Color.Gray;
            this.txtS2DeviceAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtS2DeviceAddress.Location = new System.Drawing.Point(304, 88);
            this.txtS2DeviceAddress.MaxLength = 9;
            this.txtS2DeviceAddress.Name = "txtS2DeviceAddress";
            this.txtS2DeviceAddress.Size = new System.Drawing.Size(117, 21);
            this.txtS2DeviceAddress.TabIndex = 12;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            // 
            // 
            // 
            this.lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblComment.BackColor = System.Drawing.SystemColors.Control;
            this.lblComment.Location = new System.Drawing.Point(15, 135);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(58, 17);
            this.lblComment.TabIndex = 3;
            this.lblComment.Tag = "TXT=COMMENT_1;";
            this.lblComment.Text = "Comment:";
            // 
            // lblDeviceAddress
            // 
            this.lblDeviceAddress.AutoSize = true;
            // 
            // 
            // 
            this.lblDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAddress.BackColor = System.Drawing.SystemColors.Control;
            this.lblDeviceAddress.Location = new System.Drawing.Point(15, 88);
            this.lblDeviceAddress.Name = "lblDeviceAddress";
            this.lblDeviceAddress.Size = new System.Drawing.Size(86, 17);
            this.lblDeviceAddress.TabIndex = 2;
            this.lblDeviceAddress.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.lblDeviceAddress.Text = "Device Address:";
            // 
            // lblTagName
            // 
            this.lblTagName.AutoSize = true;
            // 
            // 
            // 
            this.lblTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTagName.BackColor = System.Drawing.SystemColors.Control;
            this.lblTagName.Location = new System.Drawing.Point(15, 55);
            this.lblTagName.Name = "lblTagName";
            this.lblTagName.Size = new System.Drawing.Size(62, 17);
            this.lblTagName.TabIndex = 1;
            this.lblTagName.Tag = "TXT=TAG NAME_0;";
            this.lblTagName.Text = "Tag Name:";
            // 
            // cmbInstructionType
            // 
            this.cmbInstructionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInstructionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstructionType.DisplayMember = "Text";
            this.cmbInstructionType.FormattingEnabled = true;
            this.cmbInstructionType.ItemHeight = 15;
            this.cmbInstructionType.Location = new System.Drawing.Point(15, 3);
            this.cmbInstructionType.Name = "cmbInstructionType";
            this.cmbInstructionType.Size = new System.Drawing.Size(150, 21);
            this.cmbInstructionType.TabIndex = 0;
            this.cmbInstructionType.SelectedIndexChanged += new System.EventHandler(this.cmbInstructionType_SelectedIndexChanged);
            // 
            // pageSettings
            // 
            this.pageSettings.Controls.Add(this.gridDataLoggingSettings);
            this.pageSettings.Location = new System.Drawing.Point(4, 22);
            this.pageSettings.Name = "pageSettings";
            this.pageSettings.Padding = new System.Windows.Forms.Padding(3);
            this.pageSettings.Size = new System.Drawing.Size(1032, 254);
            this.pageSettings.TabIndex = 1;
            this.pageSettings.Tag = "TXT=SETTING_3;";
            this.pageSettings.Text = "Settings";
            this.pageSettings.UseVisualStyleBackColor = true;
            // 
            // gridDataLoggingSettings
            // 
            this.gridDataLoggingSettings.AllowUserToAddRows = false;
            this.gridDataLoggingSettings.AllowUserToDeleteRows = false;
            this.gridDataLoggingSettings.AllowUserToResizeColumns = false;
            this.gridDataLoggingSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridDataLoggingSettings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridDataLoggingSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridDataLoggingSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFunction,
            this.colDR,
            this.colSetting,
            this.colDescription});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridDataLoggingSettings.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridDataLoggingSettings.Location = new System.Drawing.Point(0, 0);
            this.gridDataLoggingSettings.MultiSelect = false;
            this.gridDataLoggingSettings.Name = "gridDataLoggingSettings";
            this.gridDataLoggingSettings.RowHeadersVisible = false;
            this.gridDataLoggingSettings.RowTemplate.Height = 21;
            this.gridDataLoggingSettings.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridDataLoggingSettings.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gridDataLoggingSettings.Size = new System.Drawing.Size(1032, 250);
            this.gridDataLoggingSettings.StandardTab = true;
            this.gridDataLoggingSettings.TabIndex = 1;
            this.gridDataLoggingSettings.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDataLoggingSettings_CellValueChanged);
            this.gridDataLoggingSettings.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridDataLoggingSettings_EditingControlShowing);
            // 
            // colFunction
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            this.colFunction.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFunction.HeaderText = "Function";
            this.colFunction.Name = "colFunction";
            this.colFunction.ReadOnly = true;
            this.colFunction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFunction.Width = 270;
            // 
            // colDR
            //                   
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            this.colDR.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDR.HeaderText = "DR";
            this.colDR.Name = "colDR";
            this.colDR.ReadOnly = true;
            this.colDR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDR.Width = 160;
            // 
            // colSetting
            // 
            this.colSetting.HeaderText = "Setting";
            this.colSetting.Name = "colSetting";
            this.colSetting.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSetting.Width = 255;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            this.colDescription.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(966, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(880, 298);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbCompatibleMode
            // 
            this.cmbCompatibleMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCompatibleMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompatibleMode.DisplayMember = "Text";
            this.cmbCompatibleMode.FormattingEnabled = true;
            this.cmbCompatibleMode.ItemHeight = 15;
            this.cmbCompatibleMode.Location = new System.Drawing.Point(15, 298);
            this.cmbCompatibleMode.Name = "cmbCompatibleMode";
            this.cmbCompatibleMode.Size = new System.Drawing.Size(160, 21);
            this.cmbCompatibleMode.TabIndex = 2;
            this.cmbCompatibleMode.SelectedIndexChanged += new System.EventHandler(this.cmbCompatibleMode_SelectedIndexChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Function";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 180;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "DR";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 90;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Setting";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 175;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "Description";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ZRNDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1056, 332);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbCompatibleMode);
            this.Controls.Add(this.tabPulse);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZRNDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=PULSEDIALOG_0;";
            this.Text = "PULS (Pulse Ourput)";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ZRNDialog_HelpButtonClicked);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZRNDialog_KeyDown);
            this.tabPulse.ResumeLayout(false);
            this.pageDevice.ResumeLayout(false);
            this.pageDevice.PerformLayout();
            this.pageSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDataLoggingSettings)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent
    }
}
