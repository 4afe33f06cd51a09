/*
 * Edits one data-register operand of an instruction in a modal dialog. SetData parses the incoming
 * operand text into a register address, a conversion code, a digit count, a repeat count and an
 * optional delimiter, fills the controls through SetupWindow, then blocks on ShowDialog.
 * btnOk_Click checks the controls against the symbol table from tagManager and the limits for the
 * current cursorType, copies accepted values back into the data-member fields, sets nResult and
 * closes. After ShowDialog returns, SetData rebuilds the operand string from those fields into
 * variableData, which callers read through OperandData. Handlers on the tag-name, comment and
 * digit boxes keep the allocation number, comment and byte length in step while the user types.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using System.Collections;
using System.Text;
using WindLDR.Globals.WindLDROptions;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
namespace WindLDR.DialogManager
{
    /// <summary>
    /// Summary description for VariableDataRegister.
    /// </summary>
    public class VariableDataRegister : System.Windows.Forms.Form
    {
        #region constants
        public const char EOS = '\0';
        #endregion

        #region controls
        private DevComponents.DotNetBar.LabelX lblDrNo;
        private DevComponents.DotNetBar.LabelX lblDigits;
        private DevComponents.DotNetBar.LabelX lblRep;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        #endregion

        #region Data members
        /// <summary>
        /// Address shown in the dialog and written into the rebuilt operand; SetData seeds it from
        /// D1AllocNo, and btnOk_Click replaces it with the allocation number box on acceptance.
        /// </summary>
        private string d1AllocNo;
        #endregion

        #region Data members
        /// <summary>
        /// Address parsed from the incoming operand text, or D0000 when that text is blank; used to
        /// look up the tag name before the dialog opens.
        /// </summary>
        private string D1AllocNo;
        /// <summary>
        /// SetData's parse sets exactly one of binToAscii, bcdToAscii and none, and btnOk_Click
        /// copies the three radio states into them; after the dialog SetData maps them, in that
        /// order of precedence, to the codes 'A', 'B' and '-'.
        /// </summary>
        private bool binToAscii;
        private bool bcdToAscii;
        private bool none;
        /// <summary>
        /// Digit count as text, parsed from one character of the operand and limited to one
        /// character in txtDigits.
        /// </summary>
        private string digits;
        /// <summary>
        /// Repeat count as text, parsed from two characters of the operand, so a stored value such
        /// as 05 keeps its leading zero in txtRep.
        /// </summary>
        private string m_Rep;

        /// <summary>
        /// Every symbol lookup in this dialog goes through GetSymbolTable(symbolTableId) on this
        /// provider.
        /// </summary>
        private ITagProvider tagManager;
        private int 	symbolTableId;
        /// <summary>
        /// Cursor type passed to SetData; it selects the prompt texts and delimiter visibility in
        /// SetupWindow and the validation path and repeat limit in btnOk_Click.
        /// </summary>
        private int cursorType;

        private DevComponents.DotNetBar.Controls.GroupPanel gbxConversionType;

        private string d1Tag;
        private string d1Comment;
        /// <summary>
        /// Value returned by SetData; btnOk_Click sets it true just before closing and false on
        /// some validation failures.
        /// </summary>
        private bool nResult;
        /// <summary>
        /// Operand text rebuilt by SetData after acceptance, exposed through OperandData.
        /// </summary>
        private string variableData;

        private DevComponents.DotNetBar.Controls.GroupPanel gbxVariable;
        private DevComponents.DotNetBar.Controls.TextBoxX txtVariable;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDigits;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRep;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAllocationNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtComment;
        private DevComponents.DotNetBar.ButtonX btnTagNameEditor;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbNone; 
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbAsciiToBcd; 
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbAsciiToBin; 
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbASCII; 
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbHEX; 
        public DevComponents.DotNetBar.Controls.CheckBoxX ckbVariable; 
        /// <summary>
        /// Result of HandleTagNameTextChangeEvent from the latest tag-name edit.
        /// </summary>
        private bool s1IsSymbol;

        /// <summary>
        /// Set by each tag-name text change and cleared when a box is entered, so txtTagName_Leave
        /// only reprocesses a name typed since focus arrived.
        /// </summary>
        private bool operandModified;

        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtTagName;
        #endregion

        private System.ComponentModel.IContainer components;

        public VariableDataRegister()
        {
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// This method is used to set the values to the Variable dialog
        /// </summary>
        /// <param name="variableData">It has Operand Data</param>
        /// <param name="cursorType">Type of VariableDataRegister</param>
        /// <param name="symbolTable">Symbol Table to which it belongs</param>
        /// <param name="symbolTableID">ID of SymbolTable</param>
        /// <returns>nResult .It determines how the ShowDialog of the VariableDataRegister Terminated</returns>
        public bool SetData(string variableData, int cursorType, ITagProvider symbolTable, int symbolTableID)
        {
            this.cursorType = cursorType;
            txtTagName.Focus();
            txtTagName.Select();
            this.txtComment.Enabled = true;
            tagManager = symbolTable;
            symbolTableId = symbolTableID;
            // Defaults used when variableData is blank: address D0000, BIN conversion, one digit,
            // repeat 01, and no delimiter with HEX preselected.
            D1AllocNo = "D0000";
            binToAscii = true;
            bcdToAscii = false ;
            none = false;
            digits = "1";
            m_Rep = "01";
            ckbVariable.Checked = false;
            rdbHEX.Checked = true;
            rdbASCII.Checked = false;
            this.txtVariable.Text = string.Empty;

            // The expected layout is one leading bracket character, the address, a space, then
            // fields at fixed offsets. For example "<D0010 A2 05>" gives i = 6, address
            // Substring(1, 5) = "D0010" and remainder "A2 05>". Text with no space makes IndexOf
            // return -1 and Substring throw out of SetData.
            if (!variableData.Trim().Equals(String.Empty))
            {
                int i=variableData.IndexOf(' ');
                string d1Address = variableData.Substring(1,i-1);
                D1AllocNo = d1Address;
                string strVariableData = variableData.Substring(i+1);
                // The first remainder character is the conversion code; any character other than
                // 'A', 'B' or '-' falls back to BIN.
                switch(strVariableData[0])
                {
                    case 'A':
                        binToAscii=true;
                        bcdToAscii=false;
                        none=false;
                        break;
                    case 'B':
                        binToAscii=false;
                        bcdToAscii=true;
                        none=false;
                        break;
                    case '-':
                        binToAscii=false;
                        bcdToAscii=false;
                        none=true;
                        break;
                    default:
                        binToAscii=true;
                        bcdToAscii=false;
                        none=false;
                        break;
                }
                // Offset 1 is the single digit count and offsets 3 and 4 the repeat count, so "A2
                // 05>" yields digits "2" and m_Rep "05".
                digits  =strVariableData[1].ToString();
                m_Rep=strVariableData[3].ToString()+strVariableData[4].ToString();

                // Only remainders longer than 7 characters can carry a delimiter: offset 6 holds
                // V, offset 8 the opening quote and offsets 9 and 10 the delimiter. For "A2 05 V
                // 'FF')" the single quote selects HEX and txtVariable receives "FF".
                if(strVariableData.Length >7)
                {
                    if(strVariableData[6].ToString().Equals("V"))
                    {
                        ckbVariable.Checked = true;
                        if(strVariableData[8].ToString().Equals("'"))
                        { 
                            rdbHEX.Checked = true;
                            rdbASCII.Checked = false;
                            // Each of the two hex characters is kept only if it is alphanumeric,
                            // so a one-character value like 'F' stops at the closing quote at
                            // offset 10.
                            if(GlobalFunctions.IsAlphabetic(strVariableData[9].ToString()) || GlobalFunctions.IsDigit(strVariableData[9]))
                                this.txtVariable.Text = strVariableData[9].ToString();
                            if(GlobalFunctions.IsAlphabetic(strVariableData[10].ToString()) || GlobalFunctions.IsDigit(strVariableData[10]))
                                this.txtVariable.Text += strVariableData[10].ToString();
                            this.gbxVariable.Enabled = true;
                            this.gbxVariable.Visible = true;
                        }
                        else
                        { 
                            // Any opening character other than a single quote selects ASCII.
                            // Offset 9 is taken as is, and offset 10 replaces it only when
                            // alphanumeric, so for A2 05 V "x") the closing quote at offset 10 is
                            // ignored and the text is x.
                            rdbHEX.Checked = false;
                            rdbASCII.Checked = true;
                            this.txtVariable.Text = strVariableData[9].ToString();
                            if(GlobalFunctions.IsAlphabetic(strVariableData[10].ToString()) || GlobalFunctions.IsDigit(strVariableData[10]))
                                this.txtVariable.Text = strVariableData[10].ToString();
                            this.gbxVariable.Enabled = true;
                        }
                    }
                }
            }
            // When the symbol table has no tag name for the address, the address itself is shown
            // as the tag name.
            d1Tag= tagManager.GetSymbolTable(symbolTableId).GetTagName(D1AllocNo);
            if(d1Tag==string.Empty)
                d1Tag=D1AllocNo;
            d1AllocNo=D1AllocNo;
            SetupWindow();
            // Blocks until btnOk_Click closes the form or the dialog is cancelled.
            ShowDialog();
            // The operand is rebuilt only on acceptance; otherwise variableData keeps its previous
            // value.
            if(nResult)
            {
                char conversionCode='A';
                if(binToAscii)
                {
                    conversionCode='A';
                }
                else if(bcdToAscii)
                {
                    conversionCode='B';
                }
                else if(none)
                {
                    conversionCode='-';
                }
                
                // The repeat is reformatted to two digits, so a typed "5" becomes "05" in the
                // output.
                int sDigits=Convert.ToInt32(digits); 
                int sRep=Convert.ToInt32(m_Rep);
                // With the delimiter the operand is wrapped in parentheses and ends with V and the
                // delimiter, quoted by single quotes for HEX or double quotes for ASCII, e.g.
                // (D0010 A2 05 V 'FF'). Without it the form is <D0010 A2 05>.
                if(this.ckbVariable.Checked)
                {
                    if(this.rdbHEX.Checked)
                    {
                        this.variableData="("+d1AllocNo.ToString()+" "+conversionCode.ToString()+sDigits.ToString()+" "+sRep.ToString("00") +
                            " V '"+this.txtVariable.Text+"')";  
                    }
                    else
                    {
                        this.variableData="("+d1AllocNo.ToString()+" "+conversionCode.ToString()+sDigits.ToString()+" "+sRep.ToString("00") +
                            " V \""+this.txtVariable.Text+"\")";  
                    }
                }
                else
                {
                    this.variableData="<"+d1AllocNo.ToString()+" "+conversionCode.ToString()+sDigits.ToString()+" "+sRep.ToString("00")+">";  
                }
            }
            return nResult;
        
        }

        /// <summary>
        /// This method is used to  Initailze Control properties of VariableRegister Dialog
        /// </summary>
        private void SetupWindow()
        {

            XMLResourceManager xMLResourceManager = XMLResourceManager.Default;

            // Copies the fields prepared by SetData into the controls; the conversion radio
            // buttons mirror the three flags.
            this.txtTagName.Text=d1Tag;
            this.txtAllocationNo.Text=d1AllocNo;
            this.txtComment.Enabled = true;
            rdbAsciiToBin.Checked = binToAscii;     
            rdbAsciiToBcd.Checked = bcdToAscii;
            rdbNone.Checked = none;
            this.txtDigits.Text = digits;
            this.txtRep.Text = m_Rep;


            // Cursor types 1224 and 1299 use BIN/BCD-to-ASCII labels and hide the delimiter. Types
            // 1225 and 1300 use ASCII-to-BIN/BCD labels and keep the delimiter only when one of
            // the three PLC type checks below passes. Type 1194 uses the second prompt and hides
            // the delimiter. Any other value leaves the designer texts and delimiter controls as
            // they are.
            switch(this.cursorType)
            {
                case 1224 :
                case 1299 :
                    lblDrNo.Text = xMLResourceManager.GetMLString("IDS_VALUABLEDATA1PROMPT");
                    rdbAsciiToBin.Text = xMLResourceManager.GetMLString("IDS_BINTOASCII");
                    rdbAsciiToBcd.Text = xMLResourceManager.GetMLString("IDS_BCDTOASCII");
                    SetWindowForNonVariable();
                    break;
                case 1225 :
                case 1300 :
                {
                    // For these PLC types the delimiter group stays visible and is enabled to
                    // match the check box, the same rule ckbVariable_CheckedChanged applies later.
                    if(GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) ||GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ||GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        if(this.ckbVariable.Checked)
                            this.gbxVariable.Enabled = true;
                        else
                            this.gbxVariable.Enabled = false;
                    }
                    else
                        SetWindowForNonVariable();

                    lblDrNo.Text = xMLResourceManager.GetMLString("IDS_VALUABLEDATA1PROMPT");
                    rdbAsciiToBin.Text = xMLResourceManager.GetMLString("IDS_ASCIITOBIN");
                    rdbAsciiToBcd.Text = xMLResourceManager.GetMLString("IDS_ASCIITOBCD");

                    break;
                }
                case 1194 :
                    lblDrNo.Text = xMLResourceManager.GetMLString("IDS_VALUABLEDATA2PROMPT");
                    rdbAsciiToBin.Text = xMLResourceManager.GetMLString("IDS_BINTOASCII");
                    rdbAsciiToBcd.Text = xMLResourceManager.GetMLString("IDS_BCDTOASCII");
                    SetWindowForNonVariable();
                    break;
            }
        }

        /// <summary>
        /// This method is used to initailze control properties for Non Varaible Window
        /// </summary>
        private void SetWindowForNonVariable()
        {
            // Disables and hides both the delimiter check box and its group; ckbVariable keeps the
            // state SetData gave it, but the user cannot change it.
            gbxVariable.Enabled =  false;
            ckbVariable.Enabled = false;
            gbxVariable.Visible = false;
            ckbVariable.Visible = false;
        }
        /// <summary>
        /// Opens the tag editor modally, with ShowSourceSymbol as the callback for a chosen symbol.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, System.EventArgs e)
        {
            SelectedTag tag=new SelectedTag(this.ShowSourceSymbol);
            TagNameEditor table=new TagNameEditor(tagManager,symbolTableId);
            table.selectedTag=tag;
            table.ShowDialog(this);
        }

        /// <summary>
        /// ShowSourceSymbol method setup the symbol which is clicked on a row of the SymbolTable
        /// </summary>
        /// <param name="symbol"></param>
        public void ShowSourceSymbol(ISymbol symbol, int symbolSourceId)
        {
            // A null symbol leaves the boxes unchanged. Setting txtTagName.Text last raises
            // txtTagName_TextChanged, which runs the tag-name handling against the symbol table
            // again.
            if (symbol != null)
            {
                txtComment.Text = symbol.GetComment();
                txtComment.Enabled = true;
                txtAllocationNo.Text = symbol.GetAllocationNumber();
                txtTagName.Text = symbol.GetTagName(false);
            }
        }

        /// <summary>
        /// Click Event for Ok Button. On its invocation 
        /// 1.It validates the Data and then decides nResult 
        /// 2.closes the dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Moving focus to the button first lets any pending Leave handling on the text boxes
            // run before their values are read.
            btnOk.Focus();

            // Any exception raised during validation or symbol creation is shown as its message
            // and leaves the dialog open.
            try
            {
                ArrayList arrOperand = ConfigurationManager.Instance.GetInstructionName(this.cursorType);
                // The mnemonic is the text before the character that precedes '('; for "XYZ (...)"
                // IndexOf gives 4 and Substring(0, 3) gives "XYZ". A name without '(' throws here
                // and ends in the catch below.
                string operandMnemonic = arrOperand[0].ToString().Substring(0, arrOperand[0].ToString().IndexOf('(') - 1);

                ISymbolTable srcSymbolTable = tagManager.GetSymbolTable(symbolTableId);

                byte value = 1;

                XMLResourceManager xMLResourceManager = XMLResourceManager.Default;
                string errorCaption = xMLResourceManager.GetMLString("IDS_Error", "Error");

                // Early returns from here on leave the dialog open.
                if (string.IsNullOrEmpty(this.txtAllocationNo.Text))
                {
                    MessageBox.Show(string.Format(xMLResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0004", "{0} has an invalid device address."), operandMnemonic),
                        errorCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Check if the Delimiter is checked (then HEX or ASCII must be selected) and the respective value is valid

                if (this.ckbVariable.Checked)
                {
                    // HEX accepts one or two hex digits that fit a byte, such as "0D" or "F";
                    // ASCII accepts exactly one character; with neither option checked the value
                    // is rejected.
                    bool invalidValue = false;
                    if (this.rdbHEX.Checked)
                    {
                        if (this.txtVariable.Text == string.Empty || this.txtVariable.Text.Trim().Length > 2 ||
                            !byte.TryParse(this.txtVariable.Text, System.Globalization.NumberStyles.HexNumber, null, out value))
                        {
                            invalidValue = true;
                        }
                    }
                    else if (this.rdbASCII.Checked)
                    {
                        if (this.txtVariable.Text == string.Empty || this.txtVariable.Text.Length > 1)
                        {
                            invalidValue = true;
                        }
                    }
                    else
                    {
                        invalidValue = true;
                    }

                    if (invalidValue)
                    {
                        MessageBox.Show(string.Format(xMLResourceManager.GetMLString("IDS_OPERANDERROR_102", "{0}  is not valid for preset value"), this.txtVariable.Text),
                            errorCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                /// Validating the Operand Data of the Dialog
                /// 1.Blank Operand 
                /// 2.If Source Operand has Symbol then it validates if its symbol is already registered system Symbol Table
                /// 3.if Source Operand has Symbol then the ValidateOperands() method of Configuration Manager is invoked


                if(!HelperFunctions.CheckForBlankOperand(new System.Windows.Forms.TextBox[]{this.txtTagName}))
                {
                    return;
                }

                if(!HelperFunctions.IsRepeatOK(this.txtRep))
                {
                    return;
                }

                // Checks run in order: blank tag name, repeat text, unregistered tag. Each helper
                // shows its own message, so this method only returns.
                if(!HelperFunctions.CheckforUnregisteredTags(srcSymbolTable,new System.Windows.Forms.TextBox[]{this.txtTagName}))
                {
                    return;
                }

                int rep=Convert.ToInt32(txtRep.Text);
                string instrNumber=string.Empty;
                TagOperand tagOperand=null;
                // Cursor type 1194 builds its operand through GetTagOperand under its own
                // instruction number; all others are validated as a generic source operand under
                // instruction number 999.
                if(cursorType==1194)
                {
                    instrNumber=cursorType.ToString();
                    tagOperand = HelperFunctions.GetTagOperand(cursorType,EnumDataTypes.NoDataType,srcSymbolTable,(int)WindLDR.Globals.Enums.EnumInputOutputType.Source1,txtAllocationNo.Text,true,rep,txtTagName);
                }
                else
                {
                    instrNumber=999.ToString();
                    tagOperand= new TagOperand((int)EnumInputOutputType.Source1, txtAllocationNo.Text, true,rep, txtTagName);
                }
                //ValidateOperands operand validates operand and if any error present 
                //it returns validation false.
                if(!HelperFunctions.ValidateOperands(operandMnemonic, instrNumber,EnumDataTypes.NoDataType, new TagOperand[] { tagOperand }))
                {
                    this.nResult = false;
                    return;
                }

                // Repeat limits are 1 to 16 for cursor type 1194 and 1 to 99 otherwise; txtRep's
                // two-character MaxLength already caps typed input at 99.
                const int minData = 1 ;
                int maxData = cursorType== 1194 ? 16 : 99;
                if(this.txtRep.Text.Length==0)
                {
                    MessageBox.Show(string.Format(xMLResourceManager.GetMLString("IDS_OPERANDERROR_252", "Digits is out of range: Enter a value between {0} and {1}"),minData, maxData),
                        errorCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
                    this.txtRep.Focus();
                    this.nResult = false;
                    return;
                }
                else 
                    if(rep < minData || rep > maxData)
                {
                    MessageBox.Show(string.Format(xMLResourceManager.GetMLString("IDS_OPERANDERROR_252", "Digits is out of range: Enter a value between {0} and {1}"),minData.ToString(), maxData.ToString()),
                        errorCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
                    this.txtRep.Focus();
                    this.nResult = false;
                    return;
                }

                // Digit limits follow the conversion: up to 4 for BIN, 5 for BCD and 2 for none,
                // with 4 if no radio is checked.
                const uint MIN_VALID_DIGITS = 1;
                uint MAX_VALID_DIGITS = 4;  

                if (this.rdbAsciiToBin.Checked)
                {
                    MAX_VALID_DIGITS = 4;
                }
                else if (this.rdbAsciiToBcd.Checked)
                {
                    MAX_VALID_DIGITS = 5;
                }
                else if (this.rdbNone.Checked)
                {
                    MAX_VALID_DIGITS = 2;
                }

                // txtDigits holds at most one character and its KeyPress filter admits only
                // digits, so typed input is a single digit. Example: BCD with 6 digits fails 6 >
                // 5, and the message shows the range 1 to 5.
                if (txtDigits.Text.Length == 0 || 
                    (UInt16.Parse(txtDigits.Text) < MIN_VALID_DIGITS || UInt16.Parse(txtDigits.Text) > MAX_VALID_DIGITS))
                {
                    MessageBox.Show(String.Format(xMLResourceManager.GetMLString("IDS_OPERANDERROR_252", "Digits is out of range: Enter a value between {0} and {1}"), 
                        MIN_VALID_DIGITS, 
                        MAX_VALID_DIGITS),
                        errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtDigits.Focus();
                    this.txtDigits.SelectAll();
                    this.nResult = false;
                    return;
                }

                // Creating the symbol before saving to the memory fields
                ISymbol newSymbol = HelperFunctions.CheckAndAddNewSymbol(srcSymbolTable, this.txtTagName.Text, this.txtAllocationNo.Text, this.txtComment.Text, true);

                if (newSymbol != null)
                {
                    newSymbol.SetIsUsed(true);
                }

                //hold data for next opening
                d1Tag=txtTagName.Text;		
                // Accepted values are copied into the fields SetData reads after ShowDialog
                // returns; nResult is set before Close so SetData sees the acceptance.
                d1AllocNo=txtAllocationNo.Text;
                d1Comment=txtComment.Text;

                this.binToAscii  = this.rdbAsciiToBin.Checked ;
                this.bcdToAscii  = this.rdbAsciiToBcd.Checked;
                this.none = this.rdbNone.Checked;
                this.digits      =txtDigits.Text;
                this.m_Rep       =txtRep.Text;
                this.nResult = true;
                this.Close();
            }
            catch(Exception ex)
            {
                MessageBox.Show(Convert.ToString(ex.Message));
            }
        }

        /// <summary>
        /// TagText Get/Set Event handler. 
        /// 1. Controls IsSymbol variable whenver TagText is changed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTagName_TextChanged(object sender, System.EventArgs e)
        {

            // Looks up the typed name and lets the helper update the allocation number and comment
            // boxes; its result records whether the text names a symbol.
            ISymbolTable srcSymbolTable = tagManager.GetSymbolTable(symbolTableId);
            this.s1IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(srcSymbolTable, this.txtTagName, this.txtAllocationNo, this.txtComment, null);
            this.operandModified = true; 
        }

        /// <summary>
        /// OperandData Get/Set property.
        /// </summary>
        public string OperandData
        {
            // Holds the operand rebuilt by SetData after acceptance; setting it replaces that
            // text.
            set
            {
                this.variableData=value;
            }
            get
            {
                return(variableData);
            }
        }

        /// <summary>
        /// KeyPress event handler for Digits TextBox. It validates the textbox for digits
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDigits_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Rejects every non-digit key except Backspace (character code 8). The same handler
            // serves txtDigits, txtRep and the form's own KeyPress.
            if (e.KeyChar < '0' || e.KeyChar > '9') 
                e.Handled = true;

            if (e.KeyChar == 8) 
                e.Handled = false; 
        }

        private void textBox_Enter(object sender, System.EventArgs e)
        {
            // Shared by the tag name, digits and repeat boxes: selects the whole text and clears
            // operandModified, so leaving without typing skips tag reprocessing.
            TextBox txtBox = (sender as TextBox);
            txtBox.SelectAll();	
            this.operandModified = false;
            this.txtComment.Enabled = true;
        }

        /// <summary>
        /// CheckedChanged Event Handler Method for Dleimiter CheckBox. It enables/ disables the Group Box of HEX to ASCII
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbVariable_CheckedChanged(object sender, System.EventArgs e)
        {

            // The group holds the HEX/ASCII choice and the delimiter value, and is usable only
            // while the check box is ticked.
            if (ckbVariable.Checked) 
            {
                this.gbxVariable.Enabled =  true;
            }
            else
            {
                this.gbxVariable.Enabled =  false;
            }
        }

        /// <summary>
        /// Leave Event handler for TextBox. It checks the TextBox Data .If the TextBox TextData contains 
        /// the concerned data then it modifies it 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTagName_Leave(object sender, System.EventArgs e)
        {
            // Skips processing when the name was not edited since the box was entered, and for an
            // empty name.
            if (this.operandModified == false)
            {
                return;
            }

            ISymbolTable srcSymbolTable = tagManager.GetSymbolTable(symbolTableId);
            TextBox txtBox = sender as TextBox;

            if(txtBox.Text.Equals(string.Empty))return;

            // When the helper returns a different string, the box text is replaced with it, which
            // raises txtTagName_TextChanged again.
            string retStr = HelperFunctions.ProcessTagName(srcSymbolTable,txtBox.Text);

            if(retStr != txtBox.Text) 
            {
                txtBox.ResetText();
                txtBox.Text=retStr;
            }

        }

        /// <summary>
        /// IMEMode Handler for TextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_GotFocus(object sender, System.EventArgs e)
        {
            // Disables the input method editor for the focused box when the ladder preference asks
            // for it.
            if (WindLDROptionsData.LadderPreferences.IsIMEDisabled)
                (sender as TextBox).ImeMode = ImeMode.Disable;
        }

        /// <summary>
        /// TextChanged Event Handler for TxtComment. Checks the TxtCommenTText Length and then sets
        /// It to 255
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtComment_TextChanged(object sender, System.EventArgs e)
        {
            // Caps the comment at 255 UTF-8 bytes rather than 255 characters. Characters are
            // removed from the end one at a time until the encoding fits, then MaxLength is
            // lowered to the remaining length so typing cannot add more. For example, 100
            // three-byte characters (300 bytes) shrink to 85 characters (255 bytes), and MaxLength
            // becomes 85.
            string text = null;
            byte[] array = null;

            text = this.txtComment.Text;
            array = UTF8Encoding.UTF8.GetBytes(text);

            if (array.Length > 255)
            {
                while (array.Length > 255)
                {
                    text = text.Remove(text.Length - 1, 1);
                    array = UTF8Encoding.UTF8.GetBytes(text);
                }
                this.txtComment.MaxLength = text.Length;
                this.txtComment.Text = text;
            }
        }
        
        /// <summary>
        /// Handles txtComment keydown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtComment_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Backspace is handled here instead of by the box. A selection is deleted;
            // otherwise a CRLF pair before the caret is removed as one unit; otherwise one
            // character. At position 0 nothing is removed.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                e.SuppressKeyPress = true;
                string lastStr = string.Empty;
               
                int len = this.txtComment.SelectionStart;
                if (!string.IsNullOrEmpty(this.txtComment.SelectedText))
                {
                    this.txtComment.SelectedText = "";
                }
                else
                {
                    if (len != 0)
                    {
                        if (len >= 2)
                        {
                            lastStr = this.txtComment.Text.Substring(len - 2, 2);
                        }
                        if (lastStr == "\r\n")
                        {
                            this.txtComment.Text = this.txtComment.Text.Remove(len - 2, 2);
                            this.txtComment.SelectionStart = len - 2;
                        }
                        else
                        {
                            this.txtComment.Text = this.txtComment.Text.Remove(len - 1, 1);
                            this.txtComment.SelectionStart = len - 1;
                        }
                    }
                }
                // Backspace, Ctrl+Backspace and Ctrl+V restore MaxLength to 255 after
                // txtComment_TextChanged may have lowered it, so the byte check measures deleted
                // or pasted text afresh.
                this.txtComment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.Back)
            {
                this.txtComment.MaxLength = 255;
            }
            else if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control )
            {
                this.txtComment.MaxLength = 255;
            }
        }

        /// <summary>
        /// handles KeyDown for TagTextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTagName_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Backspace is passed to the shared helper; this handler is also attached to
            // txtVariable.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
            }
        }

        /// <summary>
        /// process the key stroke
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Adds no behaviour; every key goes to the base form.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region auto-generated
        /// <summary>
        /// Designer layout: txtDigits allows one character, txtRep two and txtTagName twenty. btnOk
        /// is the accept button. btnCancel, whose DialogResult is Cancel, is the cancel button, so
        /// Escape or Cancel closes the dialog without btnOk_Click running.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdbNone = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbAsciiToBcd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbAsciiToBin = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbASCII = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbHEX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDrNo = new DevComponents.DotNetBar.LabelX();
            this.lblDigits = new DevComponents.DotNetBar.LabelX();
            this.lblRep = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.ckbVariable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gbxConversionType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbxVariable = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtVariable = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDigits = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtRep = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtAllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnTagNameEditor = new DevComponents.DotNetBar.ButtonX();
            this.gbxConversionType.SuspendLayout();
            this.gbxVariable.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbNone
            // 
            this.rdbNone.AutoSize = true;
            // 
            // 
            // 
            this.rdbNone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbNone.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbNone.Location = new System.Drawing.Point(13, 51);
            this.rdbNone.Name = "rdbNone";
            this.rdbNone.Size = new System.Drawing.Size(98, 17);
            this.rdbNone.TabIndex = 111;
            this.rdbNone.Tag = "TXT=NONE_1;";
            this.rdbNone.Text = "No Conversion";
            // 
            // rdbAsciiToBcd
            // 
            this.rdbAsciiToBcd.AutoSize = true;
            // 
            // 
            // 
            this.rdbAsciiToBcd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbAsciiToBcd.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbAsciiToBcd.Location = new System.Drawing.Point(13, 27);
            this.rdbAsciiToBcd.Name = "rdbAsciiToBcd";
            this.rdbAsciiToBcd.Size = new System.Drawing.Size(96, 17);
            this.rdbAsciiToBcd.TabIndex = 110;
            this.rdbAsciiToBcd.Tag = "TXT=ASCII_TO_BCD_0;";
            this.rdbAsciiToBcd.Text = "ASCII To BCD";
            // 
            // rdbAsciiToBin
            // 
            this.rdbAsciiToBin.AutoSize = true;
            // 
            // 
            // 
            this.rdbAsciiToBin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbAsciiToBin.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbAsciiToBin.Location = new System.Drawing.Point(13, 3);
            this.rdbAsciiToBin.Name = "rdbAsciiToBin";
            this.rdbAsciiToBin.Size = new System.Drawing.Size(93, 17);
            this.rdbAsciiToBin.TabIndex = 109;
            this.rdbAsciiToBin.Tag = "TXT=ASCII_TO_BIN_0;";
            this.rdbAsciiToBin.Text = "ASCII To BIN";
            // 
            // rdbASCII
            // 
            this.rdbASCII.AutoSize = true;
            // 
            // 
            // 
            this.rdbASCII.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbASCII.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbASCII.Location = new System.Drawing.Point(65, 19);
            this.rdbASCII.Name = "rdbASCII";
            this.rdbASCII.Size = new System.Drawing.Size(55, 17);
            this.rdbASCII.TabIndex = 113;
            this.rdbASCII.Tag = "TXT=IDS_ASCII;";
            this.rdbASCII.Text = "ASCII";
            // 
            // rdbHEX
            // 
            this.rdbHEX.AutoSize = true;
            // 
            // 
            // 
            this.rdbHEX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbHEX.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbHEX.Location = new System.Drawing.Point(7, 19);
            this.rdbHEX.Name = "rdbHEX";
            this.rdbHEX.Size = new System.Drawing.Size(47, 17);
            this.rdbHEX.TabIndex = 112;
            this.rdbHEX.Tag = "TXT=HEX_0;";
            this.rdbHEX.Text = "HEX";
            // 
            // lblDrNo
            // 
            this.lblDrNo.AutoSize = true;
            this.lblDrNo.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblDrNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDrNo.Location = new System.Drawing.Point(12, 20);
            this.lblDrNo.Name = "lblDrNo";
            this.lblDrNo.Size = new System.Drawing.Size(42, 17);
            this.lblDrNo.TabIndex = 104;
            this.lblDrNo.Tag = "TXT=DR_NO_0;";
            this.lblDrNo.Text = "DR No.";
            // 
            // lblDigits
            // 
            this.lblDigits.AutoSize = true;
            this.lblDigits.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDigits.Location = new System.Drawing.Point(144, 153);
            this.lblDigits.Name = "lblDigits";
            this.lblDigits.Size = new System.Drawing.Size(34, 17);
            this.lblDigits.TabIndex = 105;
            this.lblDigits.Tag = "TXT=DIGITS_0;";
            this.lblDigits.Text = "Digits";
            // 
            // lblRep
            // 
            this.lblRep.AutoSize = true;
            this.lblRep.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblRep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRep.Location = new System.Drawing.Point(199, 153);
            this.lblRep.Name = "lblRep";
            this.lblRep.Size = new System.Drawing.Size(26, 17);
            this.lblRep.TabIndex = 106;
            this.lblRep.Tag = "TXT=REP_0;";
            this.lblRep.Text = "REP";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(302, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 108;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOk.Location = new System.Drawing.Point(216, 215);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 107;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ckbVariable
            // 
            this.ckbVariable.AutoSize = true;
            // 
            // 
            // 
            this.ckbVariable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbVariable.Location = new System.Drawing.Point(253, 115);
            this.ckbVariable.Name = "ckbVariable";
            this.ckbVariable.Size = new System.Drawing.Size(71, 17);
            this.ckbVariable.TabIndex = 109;
            this.ckbVariable.Tag = "TXT=VARIABLE_0;";
            this.ckbVariable.Text = "Delimiter";
            this.ckbVariable.CheckedChanged += new System.EventHandler(this.ckbVariable_CheckedChanged);
            // 
            // gbxConversionType
            // 
            this.gbxConversionType.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxConversionType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxConversionType.Controls.Add(this.rdbNone);
            this.gbxConversionType.Controls.Add(this.rdbAsciiToBin);
            this.gbxConversionType.Controls.Add(this.rdbAsciiToBcd);
            this.gbxConversionType.DrawTitleBox = false;
            this.gbxConversionType.Location = new System.Drawing.Point(144, 12);
            this.gbxConversionType.Name = "gbxConversionType";
            this.gbxConversionType.Size = new System.Drawing.Size(238, 96);
            // 
            // 
            // 
            this.gbxConversionType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxConversionType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxConversionType.Style.BackColorGradientAngle = 90;
            this.gbxConversionType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxConversionType.Style.BorderBottomWidth = 1;
            this.gbxConversionType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxConversionType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxConversionType.Style.BorderLeftWidth = 1;
            this.gbxConversionType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxConversionType.Style.BorderRightWidth = 1;
            this.gbxConversionType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxConversionType.Style.BorderTopWidth = 1;
            this.gbxConversionType.Style.CornerDiameter = 4;
            this.gbxConversionType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxConversionType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxConversionType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxConversionType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbxConversionType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbxConversionType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxConversionType.TabIndex = 3;
            this.gbxConversionType.Tag = "TXT=CONVERSION_TYPE_1;";
            this.gbxConversionType.Text = "Conversion Type:";
            // 
            // gbxVariable
            // 
            this.gbxVariable.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxVariable.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxVariable.Controls.Add(this.txtVariable);
            this.gbxVariable.Controls.Add(this.rdbASCII);
            this.gbxVariable.Controls.Add(this.rdbHEX);
            this.gbxVariable.DrawTitleBox = false;
            this.gbxVariable.Location = new System.Drawing.Point(241, 122);
            this.gbxVariable.Name = "gbxVariable";
            this.gbxVariable.Size = new System.Drawing.Size(141, 83);
            // 
            // 
            // 
            this.gbxVariable.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxVariable.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxVariable.Style.BackColorGradientAngle = 90;
            this.gbxVariable.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxVariable.Style.BorderBottomWidth = 1;
            this.gbxVariable.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbxVariable.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxVariable.Style.BorderLeftWidth = 1;
            this.gbxVariable.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxVariable.Style.BorderRightWidth = 1;
            this.gbxVariable.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxVariable.Style.BorderTopWidth = 1;
            this.gbxVariable.Style.CornerDiameter = 4;
            this.gbxVariable.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbxVariable.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxVariable.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxVariable.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbxVariable.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbxVariable.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxVariable.TabIndex = 7;
            this.gbxVariable.Tag = "";
            // 
            // txtVariable
            // 
            this.txtVariable.Border.Class = "TextBoxBorder";
            this.txtVariable.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtVariable.Location = new System.Drawing.Point(21, 47);
            this.txtVariable.Name = "txtVariable";
            this.txtVariable.Size = new System.Drawing.Size(72, 21);
            this.txtVariable.TabIndex = 8;
            this.txtVariable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            // 
            // txtDigits
            // 
            this.txtDigits.Border.Class = "TextBoxBorder";
            this.txtDigits.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDigits.Location = new System.Drawing.Point(155, 172);
            this.txtDigits.MaxLength = 1;
            this.txtDigits.Name = "txtDigits";
            this.txtDigits.Size = new System.Drawing.Size(19, 21);
            this.txtDigits.TabIndex = 4;
            this.txtDigits.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtDigits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDigits_KeyPress);
            // 
            // txtRep
            // 
            this.txtRep.Border.Class = "TextBoxBorder";
            this.txtRep.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRep.Location = new System.Drawing.Point(199, 172);
            this.txtRep.MaxLength = 2;
            this.txtRep.Name = "txtRep";
            this.txtRep.Size = new System.Drawing.Size(22, 21);
            this.txtRep.TabIndex = 5;
            this.txtRep.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtRep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDigits_KeyPress);
            // 
            // txtTagName
            // 
            // 
            // 
            // 
            this.txtTagName.Border.Class = "TextBoxBorder";
            this.txtTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTagName.IsItemSelectedEnter = false;
            this.txtTagName.IsExistAutoCompListData = false;
            this.txtTagName.Location = new System.Drawing.Point(12, 37);
            this.txtTagName.MaxLength = 20;
            this.txtTagName.Name = "txtTagName";
            this.txtTagName.Size = new System.Drawing.Size(117, 21);
            this.txtTagName.TabIndex = 1;
            this.txtTagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtTagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtTagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtTagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // txtAllocationNo
            // 
            this.txtAllocationNo.Border.Class = "TextBoxBorder";
            this.txtAllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAllocationNo.Enabled = false;
            this.txtAllocationNo.Location = new System.Drawing.Point(12, 64);
            this.txtAllocationNo.Name = "txtAllocationNo";
            this.txtAllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtAllocationNo.TabIndex = 6;
            this.txtAllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtComment
            // 
            this.txtComment.AcceptsReturn = true;
            this.txtComment.Border.Class = "TextBoxBorder";
            this.txtComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtComment.Location = new System.Drawing.Point(12, 92);
            this.txtComment.MaxLength = 255;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(117, 113);
            this.txtComment.TabIndex = 2;
            this.txtComment.TextChanged += new System.EventHandler(this.txtComment_TextChanged);
            this.txtComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComment_KeyDown);
            // 
            // btnTagNameEditor
            // 
            this.btnTagNameEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTagNameEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTagNameEditor.Location = new System.Drawing.Point(108, 38);
            this.btnTagNameEditor.Name = "btnTagNameEditor";
            this.btnTagNameEditor.Size = new System.Drawing.Size(20, 19);
            this.btnTagNameEditor.TabIndex = 5;
            this.btnTagNameEditor.TabStop = false;
            this.btnTagNameEditor.Tag = "";
            this.btnTagNameEditor.Text = "...";
            this.btnTagNameEditor.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // VariableDataRegister
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(394, 249);
            this.Controls.Add(this.btnTagNameEditor);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.txtAllocationNo);
            this.Controls.Add(this.txtRep);
            this.Controls.Add(this.txtDigits);
            this.Controls.Add(this.ckbVariable);
            this.Controls.Add(this.gbxVariable);
            this.Controls.Add(this.gbxConversionType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblRep);
            this.Controls.Add(this.lblDigits);
            this.Controls.Add(this.lblDrNo);
            this.Controls.Add(this.txtTagName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VariableDataRegister";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=VARIABLE_DATA_REGISTER_0;";
            this.Text = "Variable (Data Register)";
            this.Enter += new System.EventHandler(this.btnOk_Click);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDigits_KeyPress);
            this.gbxConversionType.ResumeLayout(false);
            this.gbxConversionType.PerformLayout();
            this.gbxVariable.ResumeLayout(false);
            this.gbxVariable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
