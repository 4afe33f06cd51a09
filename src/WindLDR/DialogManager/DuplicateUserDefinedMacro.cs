/*
 * Builds a dialog for copying one existing user-defined macro to one or more macro numbers. The
 * From panel lists only the numbers present in the given dictionary, while the To panel lists all
 * 256 numbers. Each button's text begins with its macro number and a space. The two getters read
 * that leading number back from the selected buttons, so they rely on the text format set in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevComponents.DotNetBar;

namespace WindLDR.DialogManager
{
    public class DuplicateUserDefinedMacro : DuplicateCommonDialog
    {
        public DuplicateUserDefinedMacro(Dictionary<int, string> existMacroList, int selectedItemIndex)
        {
            lblFrom.Text = xmlResourceManager.GetMLString("EMAIL_FROM", "From:");
            lblTo.Text = xmlResourceManager.GetMLString("DUPLICATE_TO", "To:");
            Text = xmlResourceManager.GetMLString("DUPLICATE_USER_DEFINED_MACRO_1", "Duplicate User-defined Macro");
            dlgWidth = Size.Width;
            dlgHeight = Size.Height;
            int fromSelectedIndex = 0;
            int screenMacroIndex = 0;

            // Macro numbers run from 0 to 255, and each number gets one To button.
            for (int index = 0; index < 256; index++)
            {
                // ButtonItem Name
                string buttonName = string.Format("btnNo{0}", index);
                // Button Text.  
                string buttonText = string.Format("{0} ", index);
                if (existMacroList.Keys.Contains(index))
                {
                    // From positions count only existing macros, so the panel position differs
                    // from the macro number. With keys {3, 7} and a selected number of 7, number 3
                    // sits at position 0 and number 7 at position 1. If the selected number is not
                    // in the dictionary, position 0 stays checked.
                    if (index == selectedItemIndex)
                    {
                        fromSelectedIndex = screenMacroIndex;
                    }
                    // The & is doubled so a name that contains & shows it as text rather than
                    // treating it as a mnemonic marker.
                    string macroName = existMacroList[index].Replace("&", "&&");
                    buttonText = string.Format("{0} {1}", index, macroName);
                    AddButtonToItemPanel(itemPanelFrom, buttonName, buttonText, string.Empty, screenMacroIndex, new EventHandler(buttonFrom_Click));
                    screenMacroIndex++;
                }
                AddButtonToItemPanel(itemPanelTo, buttonName, buttonText, string.Empty, index, new EventHandler(buttonTo_Click));
            }
            if (itemPanelFrom.Items.Count > 0)
            {
                ((ButtonItem)itemPanelFrom.Items[fromSelectedIndex]).Checked = true;
            }
            else
            {
                // When no macros exist there is nothing to copy from, so OK stays disabled.
                btnOk.Enabled = false;
            }
            if (itemPanelTo.Items.Count > 0)
            {
                ((ButtonItem)itemPanelTo.Items[0]).Checked = true;
            }
        }

        protected int ExtractMacroNoFromButtionText(string strButtonText)
        {
            // The number is the text before the first space, so "7 Init" gives 7.
            return int.Parse((strButtonText.Split(' '))[0]);
        }

        public int GetSelectingItemFromMacroNo()
        {
            // This needs at least one selected From item; otherwise the index access fails.
            return ExtractMacroNoFromButtionText(itemPanelFrom.SelectedItems[0].Text);
        }

        public List<int> GetSelectingItemToMacroNo()
        {
            List<int> nSelectedNos = new List<int>();
            // The numbers are returned in the order of SelectedItems.
            for (int index = 0; index < itemPanelTo.SelectedItems.Count; index++)
            {
                nSelectedNos.Add(ExtractMacroNoFromButtionText(itemPanelTo.SelectedItems[index].Text));
            }
            return nSelectedNos;
        }
    }
}
