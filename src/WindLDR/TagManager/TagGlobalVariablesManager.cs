/*
 * Supplies tag text boxes with auto-complete data and initial settings by plugging two delegates
 * into the shared TagControlManager instance. InitializeTagTextBox must run first: it stores the
 * symbol table that the auto-complete delegate reads each time it is called, and until then that
 * delegate returns an empty dictionary. The settings delegate reads the current ladder preferences
 * and PLC-type support on every call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.TagManager
{
    /// <summary>
    /// Tag Global Variables Manager 
    /// </summary>
    public class TagGlobalVariablesManager
    {
        #region AutoComplete Variables

        /// <summary>
        /// Write-only from outside this class; only the auto-complete delegate reads it, and it
        /// treats null as having no symbols.
        /// </summary>
        public static ISymbolTable SymbolTable { private get; set; }

        #endregion

        public static void InitializeTagTextBox(ISymbolTable symbolTable)
        {
            SymbolTable = symbolTable;
            TagControlManager.Instance.ActionUpdateAutoCompleteTagTextBox = UpdateAutoCompleteForTagTextBox;
            TagControlManager.Instance.ActionInitialStatus = InitialStatus;
        }

        /// <summary>
        /// Get AtcTagSymbols function for TagTextBox
        /// The main objective of injection is to return the "AtcTagSymbols" that is in TagManager Assembly.
        /// Tag Textbox can't directly inject, the function is instead a delegation to injected function.
        /// The design is to act as a interface to lazy evaluate - only evaluate when it is first referenced.
        /// </summary>
        private static TagControlManager.RefFunc<List<string>, Dictionary<string, string[]>> UpdateAutoCompleteForTagTextBox = 
            delegate(ref List<string> atcTagSymbolList)
            {
                Dictionary<string, string[]> atcTagSymbols = new System.Collections.Generic.Dictionary<string, string[]>();

                if (SymbolTable != null)
                {
                    // Each entry is cast to Symbol. A symbol is skipped if it is invalid for the
                    // current PLC or is not a device address. It is also skipped if GetTagName()
                    // falls back to the allocation number because no tag name is set.
                    foreach (Symbol symbol in SymbolTable.GetSymbolList(false))
                    {
                        if (symbol.IsValid && symbol.Category == SymbolCategory.DeviceAddress && symbol.GetTagName() != symbol.GetAllocationNumber())
                        {
                            try
                            {
                                string tagName = symbol.GetTagName(true);
                                if (string.IsNullOrEmpty(tagName))
                                {
                                    continue;
                                }
                                string allocationNumber = symbol.GetAllocationNumber();
                                string comment = symbol.GetComment();

                                // The caller's list gets every name, duplicates included. The
                                // dictionary keeps only the first symbol's allocation number and
                                // comment for each name. An exception for one symbol skips just
                                // that symbol.
                                atcTagSymbolList.Add(tagName);
                                if (!atcTagSymbols.ContainsKey(tagName))
                                {
                                    atcTagSymbols.Add(tagName, new string[] { allocationNumber, comment });
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                return atcTagSymbols;
            };

        private static System.Action<TagTextBox> InitialStatus = delegate(TagTextBox textbox) 
            {
                textbox.isWindLDROptAutoComplete = WindLDROptionsData.LadderPreferences.IsTagNameAutoCompleteChecked;
                textbox.isIMEDisabled = WindLDROptionsData.LadderPreferences.IsIMEDisabled;
                // With no PLC-type instance the feature counts as supported, so only the
                // preference decides.
                textbox.isUseAutoCompleteFunc = (PLCTypeDependentFunctionality.Instance == null) || PLCTypeDependentFunctionality.Instance.SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions();
            };


    }
}
