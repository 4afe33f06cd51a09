/*
 * Writes one value, or 1 and 0 for bit devices, to a run of consecutive PLC addresses through the
 * monitor simulation manager. Typing an operand fires txtOperand_TextChanged, which finds the
 * operand type and its first letter, rebuilds the data-type list when the type changes, and shows
 * either Execute or Set/Reset. Choosing a data type fires cmbMonitorDataType_SelectedIndexChanged,
 * which stores monitorType and unitType. All three buttons call ChangeValue, which reads those
 * fields, converts the operand and value, and steps through the points. The handlers share
 * operandType, prevOperandType, firstChar, monitorType and unitType, so the order in which the
 * constructor and handlers set them matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// A modeless dialog that writes one value, or sets or resets bits, across consecutive
    /// addresses starting at the typed operand. The offered data types follow the operand type.
    /// </summary>
    public class AdvBatchMonitorChangeValue: Form,IModelessDialog
    {
#region "Declarations"

        /// <summary>
        /// Checks each address against the current PLC's range in ChangeValue; only a result of 1
        /// counts as valid.
        /// </summary>
        ITagValidator tagValidator= TagValidator.Instance;

        DataGridView dgOperands;
        IMonitorSimulationManager monitorSimulationManager;

        /// <summary>
        /// Holds the selected data type; ChangeValue reads it to choose the register step and the
        /// binary or hex conversion of the value.
        /// </summary>
        EnumMonitorDataType monitorType = EnumMonitorDataType.INVALID;
        /// <summary>
        /// Compared with prevOperandType on each text change, so the list and buttons are rebuilt
        /// only when the kind of operand changes.
        /// </summary>
        EnumOperandTypes operandType = EnumOperandTypes.LinkRegister;
        EnumOperandTypes prevOperandType = EnumOperandTypes.LinkRegister;
	    /// <summary>
	    /// Holds a one-character string, either the operand's first letter or the letter swapped in
	    /// for a timer or counter form; its first char goes to CalculateUnitType.
	    /// </summary>
	    string firstChar;
        /// <summary>
        /// Passed to WriteOperandNewValue for every point; the initial 3 is kept only until a data
        /// type is first selected.
        /// </summary>
        int unitType = 3; //Bit;

        AdvancedBatchMonitor.GridType gtOperand = 0;
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        private TextBox txtOperand;
        private NumericUpDown nupdPoints;
        private TextBox txtValue;
        private ComboBox cmbMonitorDataType;
        private DevComponents.DotNetBar.ButtonX btnSet;
        private DevComponents.DotNetBar.ButtonX btnReset;
        private DevComponents.DotNetBar.LabelX lblOperand;
        private DevComponents.DotNetBar.LabelX lblPoints;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.LabelX lblDataType;
        private DevComponents.DotNetBar.ButtonX btnExecute;
        private DevComponents.DotNetBar.LabelX lblValue;
        private System.ComponentModel.IContainer components;

#endregion

#region "Constructors"

        /// <summary>
        /// The argument order matters for callers: the operand string decides the initial buttons,
        /// and the data type is applied only after the operand text has filled the list.
        /// </summary>
        public AdvBatchMonitorChangeValue(AdvancedBatchMonitor.GridType gridtypeOperand, DataGridView datagridOperands, IMonitorSimulationManager monitorSimulationMgr, EnumOperandTypes monitorOperandType, EnumMonitorDataType monitorDataType, string selectedOperand)
        {
            // Must run first, because every later line reads or wires the designer-created
            // controls.
            InitializeComponent();

            // Ctrl+Backspace in the operand box goes through txtOperand_KeyDown, which removes one
            // character instead of inserting one.
            this.txtOperand.KeyDown += new KeyEventHandler(this.txtOperand_KeyDown);
            // The value box shares the operand box's Ctrl+Backspace handling.
            this.txtValue.KeyDown += new KeyEventHandler(this.txtOperand_KeyDown);

            this.dgOperands = datagridOperands;
            this.monitorSimulationManager = monitorSimulationMgr;
            this.operandType = monitorOperandType;
            // Seeded with a value that differs from every type except Counter, so setting the
            // operand text below fires a type change and rebuilds the data-type list and buttons.
            this.prevOperandType = EnumOperandTypes.Counter;
            // This value is replaced as soon as the operand text below selects the first list
            // item; the later Text assignment brings it back only when its string matches an item.
            this.monitorType = monitorDataType;
            this.gtOperand = gridtypeOperand;
            // Only one of Execute and Set/Reset is visible at a time, so Execute takes Set's
            // place.
            this.btnExecute.Location = btnSet.Location;

            // Sets the starting buttons from the operand alone; when the text assignment below
            // changes the type, txtOperand_TextChanged sets them again from the operand type.
            if(GlobalFunctions.IsBitDevice(selectedOperand)) //bit device
            {
                this.txtValue.Visible = this.btnExecute.Visible = this.lblValue.Visible = false;
                this.btnSet.Visible = this.btnReset.Visible = true;
            }
            else
            {
                this.txtValue.Visible = this.btnExecute.Visible = this.lblValue.Visible = true;
                this.btnSet.Visible = this.btnReset.Visible = false;
            }

            // Setting the text fires txtOperand_TextChanged, which fills the data-type list,
            // selects its first item and may override the button visibility set above.
            this.txtOperand.Text = selectedOperand;
            // This must follow the text assignment, because the list is only filled by that event.
            // If the string matches no item, Text stays empty and the first item is kept.
            this.cmbMonitorDataType.Text = GlobalFunctions.GetMonitorDataTypeString((int)monitorDataType).ToString();

            // Covers a type string that matched no item but left the list with no selection.
            if(string.IsNullOrEmpty(this.cmbMonitorDataType.Text) && this.cmbMonitorDataType.Items.Count > 0)
            {
                this.cmbMonitorDataType.SelectedIndex = 0;
            }

            // Three characters match the designer maximum of 999. Turning shortcuts off blocks
            // pasting past that length.
            SetMaxNumberofCharsInPointsField(3); // (up to 256 points)

            // Runs after all controls are set up, so it covers every control made visible or moved
            // above.
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// The editable part of a NumericUpDown is a child TextBox, so the loop finds it among the
        /// child controls and limits it there.
        /// </summary>
        private void SetMaxNumberofCharsInPointsField(int noOfChars)
        {
            foreach(Control textbox in this.nupdPoints.Controls)
            {
                if(textbox is TextBox)
                {
                    (textbox as TextBox).MaxLength = noOfChars;
                    (textbox as TextBox).ShortcutsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Converts the operand and value for the chosen data type, then writes the value to each
        /// point that passes the PLC range check.
        /// </summary>
        private void ChangeValue(string value)
        {
            // Read from the text box at each click, so edits made after the dialog opens are used.
            string operand = this.txtOperand.Text;

            if(string.IsNullOrEmpty(operand))
            {
                string errorMsg = xmlResourceManager.GetMLString("IDS_ERR_NULL_ALLOCATION", "Enter Allocation Number.");
                string errorTitle = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                MessageBox.Show(errorMsg, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Completion and speed addresses lose their two-character prefix to a single letter:
            // lower case for completion, upper case for speed. The operand is assumed to have at
            // least two characters.
            EnumOperandTypes et = GlobalFunctions.GetTimerCounterType(operand);

            switch(et)
            {
                case EnumOperandTypes.Timer_Completion:
                {
                    operand = "T".ToLowerInvariant() + operand.Substring(2);
                }
                break;

                case EnumOperandTypes.Timer_Speed:
                {
                    operand = "T".ToUpperInvariant() + operand.Substring(2);
                }
                break;
                case EnumOperandTypes.Counter_Completion:
                {
                    operand = "C".ToLowerInvariant() + operand.Substring(2);
                }
                break;

                case EnumOperandTypes.Counter_Speed:
                {
                    operand = "C".ToUpperInvariant() + operand.Substring(2);
                }
                break;

                // A plain timer or counter operand ends the call with an error before anything is
                // written; every type other than these six passes through unchanged.
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                {
                    string errorMsg = xmlResourceManager.GetMLString("INVALID_DEVICE_TYPE", "Invalid Device Type.");
                    string errorTitle = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                    MessageBox.Show(errorMsg, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The loop below reads OperandString for each point and then moves the operand forward
            // in place with IncrementOperand.
            MonitorOperand mo = new MonitorOperand(operand);

            // Long data types span two registers, so each point advances by 2. For example, 3
            // points with a long type cover offsets 0, 2 and 4 from the start address.
            uint noOfRegisters = 1;

            if(HelperFunctions.IsLongMonitorDataType(monitorType))
                noOfRegisters = 2; 
            
            if(monitorType == EnumMonitorDataType.Binary)
            {
                try
                {
                    // The binary text is written as its decimal form, so "101" becomes "5". Text
                    // that is not base 2 ends the call before anything is written.
                    value = Convert.ToInt64(value, 2).ToString();
                }
                catch
                {
                    return;
                }
            }

            if(monitorType == EnumMonitorDataType.HEXD || monitorType == EnumMonitorDataType.HEXW)
            {
                // A missing '$' is added, so "1F" becomes "$1F". Empty text is left unchanged.
                if(!string.IsNullOrEmpty(value) && value[0] != '$') 
                    value = "$" + value;
            }

            // A point count of zero writes nothing. Points already written stay written if a later
            // address fails validation.
            for(int i = 0; i < (int)nupdPoints.Value; i++)
            {
                // The validator gets a copy by ref, so any change it makes to the text does not
                // reach mo; the write below still uses mo.OperandString.
                string operandToWrite = mo.OperandString;

                if(!string.IsNullOrEmpty(operandToWrite) && 
                   tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref operandToWrite) == 1)
                {
                    monitorSimulationManager.WriteOperandNewValue(mo.OperandString, unitType, value, true);
                }
                else
                {
                    //show error message only for the first item in the section

                    if(i==0)
                    {
                        // The message shows the operand as typed, not the form after the timer or
                        // counter letter swap.
                        string error = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Allocation number '%s' is not valid for the selected PLC.").Replace("%s",txtOperand.Text);
                        string title = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                        MessageBox.Show(error,title,MessageBoxButtons.OK,MessageBoxIcon.Error);
                        return;
                    }
                    // For example, with 5 points and a range that ends after the third address,
                    // three writes happen, the loop stops at the fourth, and no message shows.
                    break;
                }
                // Called after each write, so with one register per point the start address and
                // the following ones are written in order.
                mo.IncrementOperand(noOfRegisters);
            }
        }

        /// <summary>
        /// Fills the list with localized strings from operandType;
        /// cmbMonitorDataType_SelectedIndexChanged turns the selected text back into a data type,
        /// so each added string is what the user chooses from.
        /// </summary>
        private void UpdateMonitorTypeComboBox()
        {
            // The first item added in each branch becomes the default, because
            // txtOperand_TextChanged selects index 0.
            this.cmbMonitorDataType.Items.Clear();

            switch(this.operandType)
            {
                // Bit operands get only the IDS_BINB entry, and txtOperand_TextChanged shows
                // Set/Reset for them.
                case EnumOperandTypes.LinkRegister:
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.S:
                case EnumOperandTypes.SP:
                {
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_BINB"));
                    break;
                }

                // Timers offer only the decimal and hex entries from IDS_DECW and IDS_HEXW.
                case EnumOperandTypes.Timer:
                {
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECW"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_HEXW"));
                    break;
                }

                // Counters add the IDS_DECD and IDS_HEXD entries to the timer choices.
                case EnumOperandTypes.Counter:
                {
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECW"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECD"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_HEXW"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_HEXD"));
                    break;
                }

                // DT lists eight entries, all of the default ones except IDS_BINB.
                case EnumOperandTypes.DT:
                {
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECW"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECI"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECD"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECL"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECF"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_HEXW"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_HEXD"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_BINW"));
                    break;
                }

                case EnumOperandTypes.SM:
                case EnumOperandTypes.SP_Digital:
                {
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_BINB"));
                    break;
                }

                // SV lists the DT entries except IDS_DECF.
                case EnumOperandTypes.SV:
                {
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECW"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECI"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECD"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECL"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_HEXW"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_HEXD"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_BINW"));
                    break;
                }

                // Any other operand type gets all nine entries, including IDS_BINB.
                default:
                {
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECW"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECI"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECD"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECL"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_DECF"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_HEXW"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_HEXD"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_BINB"));
                    this.cmbMonitorDataType.Items.Add(xmlResourceManager.GetMLString("IDS_BINW"));
                    break;
                }
            }
            // Every branch adds at least one item, so this count is never zero and the whole list
            // shows without scrolling.
            this.cmbMonitorDataType.MaxDropDownItems = this.cmbMonitorDataType.Items.Count;
        }

#endregion

#region "Events"

        /// <summary>
        /// Set and Reset write "1" and "0" through the same path as Execute.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The wait cursor shows while the writes run on the UI thread, and the saved cursor is
            // put back after ChangeValue returns.
            Cursor cursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            ChangeValue("1");
            this.Cursor = cursor;
        }

        /// <summary>
        /// Same path as Set, but writes "0" to each point.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Cursor cursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            ChangeValue("0");
            this.Cursor = cursor;
        }

        /// <summary>
        /// The raw text is passed on; the binary and hex conversions happen inside ChangeValue from
        /// monitorType.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            Cursor cursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            ChangeValue(txtValue.Text);
            this.Cursor = cursor;
        }

        private void cmbMonitorDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items resets the selection to -1, which fires this handler with nothing
            // to read.
            if(this.cmbMonitorDataType.SelectedIndex == -1) 
                return;

            // Converts the displayed localized string back to a data type; the unit type below
            // depends on it, so the two lines stay in this order.
            this.monitorType = (EnumMonitorDataType)GlobalFunctions.GetMonitorDataTypeFromString(this.cmbMonitorDataType.Text);
            // firstChar must already be set. txtOperand_TextChanged assigns it before choosing
            // index 0, and clearing the operand keeps the previous letter.
            this.unitType = HelperFunctions.CalculateUnitType(this.monitorType,this.firstChar[0]);
        }

        /// <summary>
        /// Runs on every keystroke, on Ctrl+Backspace edits, and once from the constructor's
        /// assignment.
        /// </summary>
        private void txtOperand_TextChanged(object sender, EventArgs e)
        {
            // Runs even for empty text, so an emptied box can still count as a type change.
            this.operandType = GlobalFunctions.GetOperandType(this.txtOperand.Text);

            if(!this.txtOperand.Text.Equals(String.Empty))
            {
                // This is set before the list is rebuilt below, because selecting index 0 reads
                // firstChar at once.
                this.firstChar = this.GetFirstChar(this.txtOperand.Text);
            }

            // The list is rebuilt only when the operand type changes, so typing more digits of the
            // same type keeps the chosen data type.
            if(this.operandType != this.prevOperandType)
            {
                this.UpdateMonitorTypeComboBox();
                // Clearing the list leaves the index at -1, so setting 0 always fires the
                // selection handler right away, which updates monitorType and unitType before the
                // buttons change.
                this.cmbMonitorDataType.SelectedIndex = 0;

                // Bit-style operands, including SM and SP_Digital, get Set/Reset; all other types
                // get the value box and Execute.
                switch(this.operandType)
                {            
                    case EnumOperandTypes.LinkRegister:
                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.S:
                    case EnumOperandTypes.SP:
                    case EnumOperandTypes.SM:
                    case EnumOperandTypes.SP_Digital:
                    {
                        this.btnExecute.Visible = this.lblValue.Visible = this.txtValue.Visible = false;
                        this.btnReset.Visible = this.btnSet.Visible = true;
                    }
                    break;

                    default:
                    {
                        this.btnExecute.Visible = this.lblValue.Visible = this.txtValue.Visible = true;
                        this.btnReset.Visible = this.btnSet.Visible = false;
                    }
                    break;
                }
            }

            // Updated on every call, whether or not the type changed, so the next keystroke
            // compares with the latest type.
            this.prevOperandType = this.operandType;
        }

        /// <summary>
        /// Returns the same letter that ChangeValue substitutes, so the unit type matches the
        /// operand that is written.
        /// </summary>
        private string GetFirstChar(string operandTypeText)
        {
            // The timer and counter forms are checked first because their letter differs from the
            // typed first character.
            EnumOperandTypes et = GlobalFunctions.GetTimerCounterType(operandTypeText);

            switch(et)
            {
                case EnumOperandTypes.Timer_Completion:
                {
                    return "T".ToLowerInvariant();
                }
                case EnumOperandTypes.Timer_Speed:
                {
                    return "T".ToUpperInvariant();
                }
                case EnumOperandTypes.Counter_Completion:
                {
                    return "C".ToLowerInvariant();
                }
                case EnumOperandTypes.Counter_Speed:
                {
                    return "C".ToUpperInvariant();
                }
                default:
                {
                    // The caller passes only non-empty text, which Substring(0,1) requires.
                    return operandTypeText.Substring(0,1);
                 }
            }
        }

        private void txtOperand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Without suppression the TextBox would insert a character for Ctrl+Backspace. Here it
            // removes the selection, or else the one character before the caret.
            if ( e.KeyCode == Keys.Back && e.Modifiers == Keys.Control )
            {
                e.SuppressKeyPress = true;
                // Read before any edit, because changing the text below resets the caret.
                int selStart = ((TextBox)sender).SelectionStart;

                if (!string.IsNullOrEmpty(((TextBox)sender).SelectedText))
                {
                    ((TextBox)sender).SelectedText = "";
                    return;
                }

                // With the caret at the start there is nothing before it to remove. For example,
                // "D100" with the caret at 4 becomes "D10" with the caret at 3.
                if ( selStart != 0 )
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(selStart-1,1);
                    ((TextBox)sender).SelectionStart = selStart-1;
                }
            }
        }

#endregion

        /// <summary>
        /// Disposes the designer's component container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog: the points box runs from its default minimum up to 999 and starts
        /// at 1, the value box starts at "0", and the Execute position set here is replaced by the
        /// Set button's position in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtOperand = new System.Windows.Forms.TextBox();
            this.nupdPoints = new System.Windows.Forms.NumericUpDown();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.cmbMonitorDataType = new System.Windows.Forms.ComboBox();
            this.btnSet = new DevComponents.DotNetBar.ButtonX();
            this.btnReset = new DevComponents.DotNetBar.ButtonX();
            this.lblOperand = new DevComponents.DotNetBar.LabelX();
            this.lblPoints = new DevComponents.DotNetBar.LabelX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnExecute = new DevComponents.DotNetBar.ButtonX();
            this.lblValue = new DevComponents.DotNetBar.LabelX();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // txtOperand
            // 
            this.txtOperand.Location = new System.Drawing.Point(21, 28);
            this.txtOperand.Name = "txtOperand";
            this.txtOperand.Size = new System.Drawing.Size(100, 21);
            this.txtOperand.TabIndex = 0;
            this.txtOperand.TextChanged += new System.EventHandler(this.txtOperand_TextChanged);
            // 
            // nupdPoints
            // 
            this.nupdPoints.Location = new System.Drawing.Point(159, 28);
            this.nupdPoints.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nupdPoints.Name = "nupdPoints";
            this.nupdPoints.Size = new System.Drawing.Size(120, 21);
            this.nupdPoints.TabIndex = 1;
            this.nupdPoints.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(21, 73);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(100, 21);
            this.txtValue.TabIndex = 2;
            this.txtValue.Text = "0";
            // 
            // cmbMonitorDataType
            // 
            this.cmbMonitorDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonitorDataType.FormattingEnabled = true;
            this.cmbMonitorDataType.Location = new System.Drawing.Point(159, 72);
            this.cmbMonitorDataType.Name = "cmbMonitorDataType";
            this.cmbMonitorDataType.Size = new System.Drawing.Size(121, 21);
            this.cmbMonitorDataType.TabIndex = 3;
            this.cmbMonitorDataType.SelectedIndexChanged += new System.EventHandler(this.cmbMonitorDataType_SelectedIndexChanged);
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSet.Location = new System.Drawing.Point(12, 110);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 24);
            this.btnSet.TabIndex = 8;
            this.btnSet.Tag = "TXT=SET_1;";
            this.btnSet.Text = "&Set";
            this.btnSet.ThemeAware = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnReset
            // 
            this.btnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReset.Location = new System.Drawing.Point(98, 110);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(80, 24);
            this.btnReset.TabIndex = 9;
            this.btnReset.Tag = "TXT=RESET_1;";
            this.btnReset.Text = "&Reset";
            this.btnReset.ThemeAware = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblOperand
            // 
            this.lblOperand.AutoSize = true;
            this.lblOperand.BackColor = System.Drawing.SystemColors.Control;
            this.lblOperand.Location = new System.Drawing.Point(12, 9);
            this.lblOperand.Name = "lblOperand";
            this.lblOperand.Size = new System.Drawing.Size(48, 14);
            this.lblOperand.TabIndex = 10;
            this.lblOperand.Tag = "TXT=OPERAND_1;";
            this.lblOperand.Text = "Operand:";
            // 
            // lblPoints
            // 
            this.lblPoints.AutoSize = true;
            this.lblPoints.BackColor = System.Drawing.SystemColors.Control;
            this.lblPoints.Location = new System.Drawing.Point(145, 9);
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.Size = new System.Drawing.Size(36, 14);
            this.lblPoints.TabIndex = 11;
            this.lblPoints.Tag = "TXT=POINTS_0;";
            this.lblPoints.Text = "Points:";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(200, 110);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 12;
            this.btnClose.Tag = "TXT=CLOSE_0;";
            this.btnClose.Text = "&Close";
            this.btnClose.ThemeAware = true;
            // 
            // btnExecute
            // 
            this.btnExecute.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExecute.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExecute.Location = new System.Drawing.Point(73, 54);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(80, 24);
            this.btnExecute.TabIndex = 13;
            this.btnExecute.Tag = "TXT=EXECUTE_0;";
            this.btnExecute.Text = "&Execute";
            this.btnExecute.ThemeAware = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblValue.Location = new System.Drawing.Point(12, 54);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(33, 14);
            this.lblValue.TabIndex = 14;
            this.lblValue.Tag = "TXT=VALUE_0;";
            this.lblValue.Text = "Value:";
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataType.Location = new System.Drawing.Point(145, 54);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(56, 14);
            this.lblDataType.TabIndex = 15;
            this.lblDataType.Tag = "TXT=DATATYPE_0;";
            this.lblDataType.Text = "Data Type:";
            // 
            // AdvBatchMonitorChangeValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(292, 142);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblPoints);
            this.Controls.Add(this.lblOperand);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.cmbMonitorDataType);
            this.Controls.Add(this.nupdPoints);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtOperand);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvBatchMonitorChangeValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=CHANGE_VALUE_0;";
            this.Text = "Change Value";
            ((System.ComponentModel.ISupportInitialize)(this.nupdPoints)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
