/*
 * Fills and normalizes the twelve range text boxes of the memory backup control. ShowSymbol writes
 * a picked symbol's tag name into the one box that matches the shared buttonName field. The two
 * Check methods rewrite every range box through HelperFunctions with the shared tagManager, either
 * to allocation-number form or to tag-name form. Dispose releases the designer components before
 * the base control.
 */
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    public partial class UctrlMemoryBackup : UserControl
    {
        /// <summary>
        /// Does nothing when symbol is null. Otherwise buttonName alone decides which text box
        /// receives symbol.GetTagName(false), and every other box keeps its text.
        /// </summary>
        public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
        {
            if (symbol != null)
            {
                // The match is an exact, case-sensitive string comparison against the button names
                // below. For example, "btnCounterEndRange" fills txtCounterEndRange, while a name
                // not listed, or a null buttonName, falls through with no box changed.
                switch (buttonName)
                {
                    case "btnRelayStartRange":
                        txtRelayStartRange.Text = symbol.GetTagName(false);
                        break;
                    case "btnRelayEndRange":
                        txtRelayEndRange.Text = symbol.GetTagName(false);
                        break;
                    // The "1" buttons fill a second relay start and end pair, kept separate from
                    // txtRelayStartRange and txtRelayEndRange.
                    case "btnRelayStartRange1":
                        txtRelayStartRange1.Text = symbol.GetTagName(false);
                        break;
                    case "btnRelayEndRange1":
                        txtRelayEndRange1.Text = symbol.GetTagName(false);
                        break;
                    case "btnShiftRegStartRange":
                        txtShiftRegStartRange.Text = symbol.GetTagName(false);
                        break;
                    case "btnShiftRegEndRange":
                        txtShiftRegEndRange.Text = symbol.GetTagName(false);
                        break;
                    case "btnCounterStartRange":
                        txtCounterStartRange.Text = symbol.GetTagName(false);
                        break;
                    case "btnCounterEndRange":
                        txtCounterEndRange.Text = symbol.GetTagName(false);
                        break;
                    case "btnDataReg1stStartRange":
                        txtDataReg1stStartRange.Text = symbol.GetTagName(false);
                        break;
                    case "btnDataReg1stEndRange":
                        txtDataReg1stEndRange.Text = symbol.GetTagName(false);
                        break;
                    case "btnDataReg2ndStartRange":
                        txtDataReg2ndStartRange.Text = symbol.GetTagName(false);
                        break;
                    case "btnDataReg2ndEndRange":
                        txtDataReg2ndEndRange.Text = symbol.GetTagName(false);
                        break;
                }
            }
        }

        #region CheckAllTextBox

        /// <summary>
        /// Replaces each box's text with ConvertAllocationNumber applied to that same box's current
        /// text. Each assignment reads only its own box, so every box is converted independently.
        /// This method covers the same twelve boxes as ShowSymbol and CheckTagNameAllTextBox, so a
        /// range box added to one of them must be added to all three.
        /// </summary>
        public void CheckAllocationNoAllTextBox()
        {
            txtRelayEndRange1.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtRelayEndRange1.Text);
            txtRelayStartRange1.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtRelayStartRange1.Text);
            txtDataReg2ndEndRange.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtDataReg2ndEndRange.Text);
            txtDataReg2ndStartRange.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtDataReg2ndStartRange.Text);
            txtDataReg1stEndRange.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtDataReg1stEndRange.Text);
            txtDataReg1stStartRange.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtDataReg1stStartRange.Text);
            txtRelayEndRange.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtRelayEndRange.Text);
            txtRelayStartRange.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtRelayStartRange.Text);
            txtShiftRegEndRange.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtShiftRegEndRange.Text);
            txtShiftRegStartRange.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtShiftRegStartRange.Text);
            txtCounterEndRange.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtCounterEndRange.Text);
            txtCounterStartRange.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtCounterStartRange.Text); 
        }
        /// <summary>
        /// This is the counterpart of CheckAllocationNoAllTextBox. It passes each of the twelve
        /// boxes through ConvertTagName and writes the result back into that box.
        /// </summary>
        public void CheckTagNameAllTextBox()
        {
            txtRelayEndRange1.Text = HelperFunctions.ConvertTagName(tagManager, txtRelayEndRange1.Text);
            txtRelayStartRange1.Text = HelperFunctions.ConvertTagName(tagManager, txtRelayStartRange1.Text);           
            txtDataReg2ndEndRange.Text = HelperFunctions.ConvertTagName(tagManager, txtDataReg2ndEndRange.Text);
            txtDataReg2ndStartRange.Text = HelperFunctions.ConvertTagName(tagManager, txtDataReg2ndStartRange.Text);
            txtDataReg1stEndRange.Text = HelperFunctions.ConvertTagName(tagManager, txtDataReg1stEndRange.Text);
            txtDataReg1stStartRange.Text = HelperFunctions.ConvertTagName(tagManager, txtDataReg1stStartRange.Text);
            txtRelayEndRange.Text = HelperFunctions.ConvertTagName(tagManager, txtRelayEndRange.Text);
            txtRelayStartRange.Text = HelperFunctions.ConvertTagName(tagManager, txtRelayStartRange.Text);
            txtShiftRegEndRange.Text = HelperFunctions.ConvertTagName(tagManager, txtShiftRegEndRange.Text);
            txtShiftRegStartRange.Text = HelperFunctions.ConvertTagName(tagManager, txtShiftRegStartRange.Text);
            txtCounterEndRange.Text = HelperFunctions.ConvertTagName(tagManager, txtCounterEndRange.Text);
            txtCounterStartRange.Text = HelperFunctions.ConvertTagName(tagManager, txtCounterStartRange.Text); 
        }
        #endregion

        /// <summary>
        /// This follows the standard WinForms dispose pattern. The components container is released
        /// only on an explicit Dispose, where disposing is true, and not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no component that needs it, so the
            // check prevents a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both the disposing and finalizer paths, so the base control always releases
            // its own resources.
            base.Dispose(disposing);
        }
    }
}
