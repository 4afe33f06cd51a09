/*
 * Lets the user pick one of two instruction types and a set of interrupt sources, then packs the
 * chosen sources into a bit mask. The constructors build the controls and show only the interrupt
 * boxes the current PLC type supports. A caller then fills the two type boxes through
 * SetInstructionType and restores an earlier mask through LoadSymbol. On OK the form checks the
 * instruction code held in its own Tag, builds the mask, adds it to the symbol table and hands an
 * operand list back through the GetSymbolRef delegate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using static WindLDR.Globals.GlobalConstants;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
    public partial class EI_DI_Inputs : Form
    {
        #region members

        /// <summary>
        /// Default provider, replaced by the one passed to the second constructor.
        /// </summary>
        ITagProvider tagManager = new TagManager.TagProvider();
        /// <summary>
        /// Stays 0 when the parameterless constructor is used.
        /// </summary>
        int symbolTableID;         
        /// <summary>
        /// Reused list, cleared and rebuilt on each successful OK.
        /// </summary>
        List<OperandStruct> a_SymbolRefSource = new List<OperandStruct>();
        /// <summary>
        /// Callback that receives the operand list; when null, OK only validates, registers the
        /// mask and closes.
        /// </summary>
        public getSymbolRef GetSymbolRef;
        #endregion

        #region Constructor
        public EI_DI_Inputs()
        {
            InitializeComponent();
            SetCheckBoxText();
            MultiLanguage.Default.UpdateStrings(this); //Multi language support
        }

        private void SetCheckBoxText()
        {
            // Keyed by interrupt item: Item1 is an optional one-based box position as text, and
            // Item2 is a text key written into the box's Tag as "TXT=key;".
            var InterruptPropertiesPerPLCType = PLCTypeDependentFunctionality.Instance.GetPropertiesForSupportedInterruptItemsForDIEI();
            List<EnumInterruptItemsForDIEI> allSupportedInterrupts = new List<EnumInterruptItemsForDIEI>(); 
            // Position in this list is the box index that Item1 selects; the timer has its own box
            // and is not in the list.
            List<CheckBoxX> checkBoxItems = new List<CheckBoxX>() { chkGroup1, chkGroup2,chkGroup3,chkGroup4, chkGroup5, chkGroup6};

            foreach (var interruptItem in InterruptPropertiesPerPLCType.Keys)
            {
                if (interruptItem != EnumInterruptItemsForDIEI.Timer)//The timer has to be specifically made visible. It has to be excluded from being made visible from InterruptPropertiesPerPLCType.
                {
                    allSupportedInterrupts.Add(interruptItem);
                }
            }

            //Lets firstly hide all interrupt inputs and its check boxes
            for (int i = 0; i < checkBoxItems.Count; i++ )
            {
                // Every box starts hidden and unchecked, so only the supported items below become
                // visible.
                checkBoxItems[i].Visible = false;
                checkBoxItems[i].Checked = false;
            }
            chkTimerInterrupt.Visible = false;
            chkTimerInterrupt.Checked = false;

            
            for (int i = 0; i < allSupportedInterrupts.Count; i++)
            {
                var EnumKey = allSupportedInterrupts[i];
                // Without a usable Item1 the box is picked by order, otherwise by Item1: for
                // example, Item1 "3" gives index 2, which is chkGroup3. An Item1 of 0 or above 6
                // gives an index outside the list and throws ArgumentOutOfRangeException.
                int chkBoxName = i;
                int numTagOfChkBoxName;
                if (!string.IsNullOrEmpty(InterruptPropertiesPerPLCType[EnumKey].Item1) && int.TryParse(InterruptPropertiesPerPLCType[EnumKey].Item1, out numTagOfChkBoxName))
                {
                    chkBoxName = numTagOfChkBoxName - 1;
                }
                 //For all the interrupt items which are supported by the PLCType - make the corresponding interrupt input's check box visible and also assign the text mentioned in the InterruptPropertiesPerPLCType
                checkBoxItems[chkBoxName].Visible = true;
                checkBoxItems[chkBoxName].Tag = String.Format("TXT={0};", InterruptPropertiesPerPLCType[EnumKey].Item2);
            }

            if (InterruptPropertiesPerPLCType.ContainsKey(EnumInterruptItemsForDIEI.Timer))
            {
                //if the timer is found, then make chkTimerInterrupt visible
                chkTimerInterrupt.Visible = true;
                chkTimerInterrupt.Tag = String.Format("TXT={0};", InterruptPropertiesPerPLCType[EnumInterruptItemsForDIEI.Timer].Item2);
            }

            // Also reached when the timer is the only supported item; this fallback shows groups 1
            // to 4 and the timer but leaves groups 5 and 6 hidden.
            if (allSupportedInterrupts.Count == 0)
            {//If the loop over allSupportedInterrupts does not work because of inconsistent properties, for backward compatibility, lets make all interrupt input items visible
                chkGroup1.Visible = true;
                chkGroup2.Visible = true;
                chkGroup3.Visible = true;
                chkGroup4.Visible = true;
                chkTimerInterrupt.Visible = true;
            }
        }

        /// <summary>
        /// Same steps as the parameterless constructor, with the provider and table used later by
        /// OK. SetCheckBoxText runs before UpdateStrings, so the tags it rewrites are the ones
        /// UpdateStrings sees.
        /// </summary>
        public EI_DI_Inputs(ITagProvider tagManager, int symbolTableID) //constructor with tagManager for xml file reference gets sent from the Screen Designer
        {
            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;
            InitializeComponent();
            SetCheckBoxText();
            MultiLanguage.Default.UpdateStrings(this); //Multi language support
        }
        #endregion

        /// <summary>
        /// The button's Name must parse as 1 or 2 to copy its state onto the matching box; other
        /// numbers are ignored and non-numeric names throw FormatException. Setting Checked here
        /// can also raise rdbtnOne_CheckedChanged, which writes the same Tag and also sets the
        /// caption.
        /// </summary>
        public void SetInstructionType(RadioButton value)
        {
            switch (Convert.ToInt32(value.Name))
            {
                case 1:
                    rdbtnOne.Text = value.Text;
                    rdbtnOne.Visible = value.Visible;
                    rdbtnOne.Enabled = value.Enabled;
                    rdbtnOne.Tag = value.Tag;
                    rdbtnOne.Checked = value.Checked;
                    if (rdbtnOne.Checked)
                    {
                        // A null form Tag is turned into an empty string so SetTextPart has a
                        // string to work on.
                        if (Tag == null) Tag = string.Empty;
                        if ((rdbtnOne.Tag != null) && (!string.IsNullOrEmpty(rdbtnOne.Tag.ToString())))
                            Tag = GlobalFunctions.SetTextPart(Tag.ToString(), rdbtnOne.Tag.ToString(), Globals.Enums.TextPart.DATA_TEXT);
                    }
                    break;
                case 2:
                    rdbtnTwo.Text = value.Text;
                    rdbtnTwo.Visible = value.Visible;
                    rdbtnTwo.Enabled = value.Enabled;
                    rdbtnTwo.Tag = value.Tag;
                    rdbtnTwo.Checked = value.Checked;
                    if (rdbtnTwo.Checked)
                    {
                        if (Tag == null) Tag = string.Empty;
                        if ((rdbtnTwo.Tag != null) && (!string.IsNullOrEmpty(rdbtnTwo.Tag.ToString())))
                            Tag = GlobalFunctions.SetTextPart(Tag.ToString(), rdbtnTwo.Tag.ToString(), Globals.Enums.TextPart.DATA_TEXT);
                    }
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            // Stays 0 unless a callback is set and a type box is checked.
            int ref_num = 0;
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            // The data text part of the form Tag must be an integer instruction code; if that code
            // is not valid for the PLC, a message is shown and the dialog stays open.
            if (!HelperFunctions.IsInstructionValidForPLC(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), Globals.Enums.TextPart.DATA_TEXT))))
            {
                GlobalFunctions.showMessageForInvalidInstructionForPLC();
                return;
            }

            //form the byte which determines which interrupt group is selected
            Func<CheckBoxX, int, int> getBitPattern = (chkBox, bitNumber) =>
            {
                int bitPattern = 0;
                if (chkBox.Visible &&
                    chkBox.Checked)
                {
                    bitPattern = (1 << bitNumber);
                }
                return bitPattern;
            };
            int allocation = 0;

            // Bit layout: groups 1 to 4 are bits 0 to 3, the timer is bit 4, groups 5 and 6 are
            // bits 5 and 6; for example, group 1 with the timer gives 1 | 16 = 17.
            allocation |= getBitPattern(chkGroup1, 0);
            allocation |= getBitPattern(chkGroup2, 1);
            allocation |= getBitPattern(chkGroup3, 2);
            allocation |= getBitPattern(chkGroup4, 3);
            allocation |= getBitPattern(chkTimerInterrupt, 4);
            allocation |= getBitPattern(chkGroup5, 5);
            allocation |= getBitPattern(chkGroup6, 6);

            // Runs before the empty-mask check, so it is called with "0" as well.
            symbolTable.CheckAndAdd(allocation.ToString());
                   

            if (GetSymbolRef != null)
            {
                if (rdbtnOne.Checked)
                {
                    // The cast needs the box's Tag to be a boxed int, which SetInstructionType
                    // copies from the caller's button.
                    ref_num = (Int32)rdbtnOne.Tag;
                }
                else if (rdbtnTwo.Checked)
                {
                    ref_num = (Int32)rdbtnTwo.Tag;
                }
            }

            if (interruptsAreChecked())
            {
                if (GetSymbolRef != null)
                {
                    // List layout: an empty operand for ref_num, then the mask as an ST_RE_NO
                    // operand; LoadSymbol reads the mask back from index 1.
                    a_SymbolRefSource.Clear();
                    HelperFunctions.AddEmptyOperandStruct(ref a_SymbolRefSource, ref_num);
                    OperandStruct operandStruct = new OperandStruct(Globals.Enums.EnumOperandFieldType.ST_RE_NO, false, allocation.ToString());
                    a_SymbolRefSource.Add(operandStruct);
                    GetSymbolRef(a_SymbolRefSource, ref_num);
                }
                // The dialog closes only when at least one interrupt source is set.
                Close();
            }
            else
            {
                // No source selected: an error is shown and the dialog stays open.
                XMLResourceManager MLResMGR = XMLResourceManager.Default;
                MessageBox.Show(this, MLResMGR.GetMLString("IDS_ValterenFASMessage_007"/*No interrupt mask.*/, "No interrupt mask"),
                MLResMGR.GetMLString("IDS_Error"/*Error*/, "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Uses the same visible-and-checked rule as the bit packing in OK, so it returns true
        /// exactly when that mask is non-zero; the non-short-circuit | evaluates every box.
        /// </summary>
        private bool interruptsAreChecked()
        {
            bool ans = false;

            Func<CheckBoxX, bool> CheckBoxIsChecked = (chkBox) => 
            {
                if (!chkBox.Visible || !chkBox.Checked)
                {
                    return false;
                }
                return true;
            };
            ans = ans
                | CheckBoxIsChecked(chkGroup1)
                | CheckBoxIsChecked(chkGroup2)
                | CheckBoxIsChecked(chkGroup3)
                | CheckBoxIsChecked(chkGroup4)
                | CheckBoxIsChecked(chkGroup5)
                | CheckBoxIsChecked(chkGroup6)
                | CheckBoxIsChecked(chkTimerInterrupt);

            return ans;
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handler shared by both type boxes; sender is whichever one changed.
        /// </summary>
        private void rdbtnOne_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxX rdbtnSelected = (CheckBoxX)sender;
            if (rdbtnSelected.Checked)
            {
                // The dialog caption follows the selected type, and its Tag takes the type's
                // instruction code.
                Text = rdbtnSelected.Text;
                if (Tag == null) Tag = string.Empty;
                if ((rdbtnSelected.Tag != null) && (!string.IsNullOrEmpty(rdbtnSelected.Tag.ToString())))
                    Tag = GlobalFunctions.SetTextPart(Tag.ToString(), rdbtnSelected.Tag.ToString(), Globals.Enums.TextPart.DATA_TEXT);
            }
        }

        /// <summary>
        /// Reverse of the packing in OK: the mask is read from the AllocationNumber of the second
        /// entry, so the list needs at least two entries. It is parsed as Int16, and bits above 6
        /// are ignored; for example, "17" checks group 1 and the timer. Visibility is left
        /// unchanged, so a hidden box can be checked here and still not count on OK.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> a_OperandStructList)
        {
            if (a_OperandStructList != null)
            {
                int allocationNumber = 0;
                if (!string.IsNullOrEmpty(a_OperandStructList[1].AllocationNumber))
                {
                    allocationNumber = Convert.ToInt16(a_OperandStructList[1].AllocationNumber);
                }

                Func<int, bool> IsBitSet = (bitNumber) =>
                {
                    return ((allocationNumber & (1 << bitNumber)) != 0);                    
                };

                chkGroup1.Checked = IsBitSet(0);
                chkGroup2.Checked = IsBitSet(1);
                chkGroup3.Checked = IsBitSet(2);
                chkGroup4.Checked = IsBitSet(3);
                chkTimerInterrupt.Checked = IsBitSet(4);
                chkGroup5.Checked = IsBitSet(5);
                chkGroup6.Checked = IsBitSet(6);

                
            }
        }

        /// <summary>
        /// Help is chosen by the same instruction code that OK validates.
        /// </summary>
        private void EI_DI_Inputs_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(this.Tag.ToString(), Globals.Enums.TextPart.DATA_TEXT)));
        }

        /// <summary>
        /// F1 opens the same help as the title-bar help button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                EI_DI_Inputs_HelpButtonClicked(null, null);
                return true; //this means we've processed the key
            }

            return base.ProcessCmdKey(ref msg, keyData);    //pass anything else to base
        }

    }
}
