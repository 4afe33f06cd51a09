/*
 * Dialog for choosing between two instruction types and one of six group numbers, then handing the
 * choice back through a callback. The caller fills the type buttons with SetInstructionType and
 * may preselect a group with LoadSymbol. Checking a type button writes its code into the form
 * Tag's data-text part, which later drives validation and help. It also reruns SetGroupNoCheckBox,
 * which shows only the groups allowed for that type. On OK the code is validated, the group number
 * is added to the symbol table and, if GetSymbolRef is set, it is passed back with the type code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.MessageHandler;

namespace WindLDR.DialogManager
{
    public partial class HSCRF : Form
    {
        private int symbolTableID = 0;
        /// <summary>
        /// List reused on each OK press: cleared, then filled with the single group operand passed
        /// to GetSymbolRef.
        /// </summary>
        private List<OperandStruct> a_SymbolRefSource;
        private ITagProvider tagManager = new WindLDR.TagManager.TagProvider();
        /// <summary>
        /// Callback run on OK with the operand list and the selected type's integer code; if it is
        /// null, OK only registers the group and closes.
        /// </summary>
        public getSymbolRef GetSymbolRef = null;
        public HSCRF()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs the controls to exist already.
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist and are localized before
        /// the provider and table id are stored.
        /// </summary>
        public HSCRF(ITagProvider tagManager, int symbolTableID):this()
        {
            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;
            a_SymbolRefSource = new List<OperandStruct>();
        }

        public void SetInstructionType(RadioButton rdInstruction)
        {
            if (this.Tag == null) this.Tag = string.Empty;
            // The source button's Name must parse as an integer; 1 and 2 map to the two type
            // buttons, and any other number changes nothing.
            switch (int.Parse(rdInstruction.Name))
            {
                case 1:
                    rdbtnOne.Text = rdInstruction.Text;
                    rdbtnOne.Visible = rdInstruction.Visible;
                    rdbtnOne.Enabled = rdInstruction.Enabled;
                    rdbtnOne.Tag = rdInstruction.Tag;
                    rdbtnOne.Checked = rdInstruction.Checked;
                    if (rdbtnOne.Checked)
                    {
                        // Setting the data-text part here records the code of the checked button,
                        // which btnOK_Click and the help handler read back.
                        this.Tag = this.Tag.ToString().SetTextPart(rdbtnOne.Tag.ToString(), TextPart.DATA_TEXT);
                    }
                    break;
                case 2:
                    rdbtnTwo.Text = rdInstruction.Text;
                    rdbtnTwo.Visible = rdInstruction.Visible;
                    rdbtnTwo.Enabled = rdInstruction.Enabled;
                    rdbtnTwo.Tag = rdInstruction.Tag;
                    rdbtnTwo.Checked = rdInstruction.Checked;
                    if (rdbtnTwo.Checked)
                    {
                        this.Tag = this.Tag.ToString().SetTextPart(rdbtnTwo.Tag.ToString(), TextPart.DATA_TEXT);
                    }
                    break;
            }
        }
        protected void SetGroupNoCheckBox(int coilType)
        {
            // An empty list leaves all six group buttons exactly as they were.
            List<int> groups = PLCTypeDependentFunctionality.Instance.GetSelectableGroupsForHSCRForFRQRF(coilType);
            if (groups.Count > 0)
            {
                bool changeDenominator = false;
                List<int> lstIds = new List<int>();
                lstIds.Add(1);
                lstIds.Add(2);
                lstIds.Add(3);
                lstIds.Add(4);
                lstIds.Add(5);
                lstIds.Add(6);
                foreach (var id in lstIds)
                {
                    string controlName = "gbx_" + id.ToString();
                    // The group buttons sit directly on the form rather than in gbxType, so the
                    // form's own Controls collection finds them by name.
                    if (this.Controls.ContainsKey(controlName))
                    {
                        bool enabled = groups.Contains(id);
                        CheckBoxX checkBox = (CheckBoxX)this.Controls[controlName];
                        checkBox.Enabled = enabled;
                        checkBox.Visible = enabled;
                        if (!enabled && checkBox.Checked) changeDenominator = true;
                    }
                }
                // Moves the selection off a group that has just been hidden. For example, allowed
                // groups {3,5} with gbx_1 checked hides gbx_1 and checks gbx_3, the smallest
                // allowed one.
                if (changeDenominator)
                {
                    int deNominator = groups.Min();
                    ((CheckBoxX)this.Controls["gbx_" + deNominator.ToString()]).Checked = true;
                }
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            a_SymbolRefSource.Clear();
            var multiLang = XMLResourceManager.Default;
		    // Failing validation shows an error and returns without closing, so the user can still
		    // change the choice.
		    if (!HelperFunctions.IsInstructionValidForPLC(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(),TextPart.DATA_TEXT))))
		    {
                string strMessage = multiLang.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                string strHeader = multiLang.GetMLString("IDS_Error", "Error");

                MessageBox.Show(strMessage, strHeader, MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
			    return;
		    }

            int text = 0;
            OperandStruct operandEntryInfo = new OperandStruct();
            int groupAllocationNumber = 0;
            // Takes the first checked group in the order 1 to 6; if none is checked the number
            // stays 0, and that is still registered.
            if (gbx_1.Checked)
            {
                groupAllocationNumber = 1;
            }
            else if (gbx_2.Checked)
            {
                groupAllocationNumber = 2;
            }
            else if (gbx_3.Checked)
            {
                groupAllocationNumber = 3;
            }
            else if (gbx_4.Checked)
            {
                groupAllocationNumber = 4;
            }
            else if (gbx_5.Checked)
            {
                groupAllocationNumber = 5;
            }
            else if (gbx_6.Checked)
            {
                groupAllocationNumber = 6;
            }
            tagManager.GetSymbolTable(symbolTableID).CheckAndAdd(groupAllocationNumber.ToString());
            if (GetSymbolRef != null)
            {
                if (rdbtnOne.Checked)
                {
                    // Tag must hold a boxed int here; the direct cast unboxes it to get the
                    // instruction code.
                    text = (int)rdbtnOne.Tag;
                }
                else if (rdbtnTwo.Checked)
                {
                    text = (int)rdbtnTwo.Tag;
                }

                operandEntryInfo = new OperandStruct();
                operandEntryInfo.EnumOperandFieldType = EnumOperandFieldType.NAME_FIELD;
                operandEntryInfo.AllocationNumber = groupAllocationNumber.ToString();
                a_SymbolRefSource.Add(operandEntryInfo);
                GetSymbolRef(a_SymbolRefSource, text);
            }
            this.Close();
        }
        public void LoadSymbol(List<OperandStruct> a_OperandStructList)
        {
            if (a_OperandStructList != null)
            {
                var symbolTable = tagManager.GetSymbolTable(symbolTableID);
                int val = 0;
                // Only the first operand's AllocationNumber is read, and a non-numeric value
                // leaves the selection unchanged.
                if (int.TryParse(a_OperandStructList[0].AllocationNumber, out val))
                {
                    // Uses the same type-to-coil mapping as rdbtnOne_CheckedChanged. Because of
                    // the ternary, having neither type button checked falls through to 1314.
                    int coilType = rdbtnOne.Checked ? 1309 : 1314;
                    List<int> groups = PLCTypeDependentFunctionality.Instance.GetSelectableGroupsForHSCRForFRQRF(coilType);
                    // A group not allowed for the current type is ignored, so the default or an
                    // earlier selection stays checked.
                    if (groups.Contains(val))
                    {
                        ((CheckBoxX)this.Controls["gbx_" + val.ToString()]).Checked = true;
                    }
                }
            }
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared handler for both type buttons, and it runs when a button is unchecked as well as
        /// checked.
        /// </summary>
        private void rdbtnOne_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxX thisInstruction = (CheckBoxX)sender;
            if (this.Tag == null) this.Tag = string.Empty;
            if (thisInstruction.Checked)
            {
                // Only the newly checked button sets the title and the Tag code; the group refresh
                // below runs on either transition.
                this.Text = thisInstruction.Text;
                this.Tag = this.Tag.ToString().SetTextPart(thisInstruction.Tag.ToString(), TextPart.DATA_TEXT);
            }
            if (rdbtnOne.Checked)
            {
                SetGroupNoCheckBox(1309);
            }
            else if (rdbtnTwo.Checked)
            {
                SetGroupNoCheckBox(1314);
            }
        }

        private void HSCRF_Load(object sender, EventArgs e)
        {
        }

        private void HSCRF_Activated(object sender, EventArgs e)
        {

        }

        private void HSCRF_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens help for the instruction code stored in the Tag's data-text part.
            HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), TextPart.DATA_TEXT)));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                HSCRF_HelpButtonClicked(null, null);
                // Returning true marks F1 as handled, so it does not go on to base command-key
                // processing.
                return true;

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
