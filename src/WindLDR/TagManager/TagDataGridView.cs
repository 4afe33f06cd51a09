/*
 * Builds a sorted autocomplete list of tag names from the shared symbol table and applies it to
 * text boxes and combo boxes. Text boxes also get an IME setting. Each request for the source runs
 * UpdateAutoComplete, which rebuilds the list from the static SymbolTable. If SymbolTable is not
 * set first, the list stays empty. The collection is static, so every instance shares it, and each
 * constructor call replaces it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using DevComponents.DotNetBar.SuperGrid;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using TCE.Core;
using WindLDR.CommonInterfaces.TagManager;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.TagManager
{
	#region TagDataGridview

	public class TagDataGridView
	{
        /// <summary>
        /// Symbol List
        /// </summary>
        public static ISymbolTable SymbolTable { private get; set; }

		#region Constructors and Destructor

        public List<string> TagNamesList = new List<string>();
        public List<string> TagNamesList2 = new List<string>(); 
        /// <summary>
        /// Both options are read once when the instance is built, so an existing instance does not
        /// see later changes to the preferences.
        /// </summary>
        private bool isAutoComplete = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsTagNameAutoCompleteChecked && WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions();       
        private bool isIMEDisabled = WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled;
        #endregion

		#region Public Methods
        static AutoCompleteStringCollection TagNames = new AutoCompleteStringCollection();
        public TagDataGridView()
        {
            // Controls given the collection by an earlier instance keep that earlier object.
            TagNames = new AutoCompleteStringCollection();
        }
        public AutoCompleteStringCollection ReturnAutoCompleteCustomSource()
        {
            // The list is rebuilt before it is returned, so the suggestions match the symbol table
            // as it is at this call.
            UpdateAutoComplete();
            return TagNames;
        }     
        
        public void SetAutoCompleteCustomSource(TextBox textbox)
        {
            if (isAutoComplete)
            {
                textbox.AutoCompleteMode = AutoCompleteMode.Suggest;
                textbox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                textbox.AutoCompleteCustomSource = ReturnAutoCompleteCustomSource();
            }
            else
            {
                textbox.AutoCompleteMode = AutoCompleteMode.None;
            }

            // The IME mode is set whether or not autocomplete is on; the combo box version does
            // not change the IME mode at all.
            if (isIMEDisabled)
            {
                textbox.ImeMode = ImeMode.Disable;
            }
            else
            {
                textbox.ImeMode = ImeMode.NoControl;
            }
        }

        public void SetAutoCompleteCustomSourceCombo(ComboBoxEx combo)
        {
            if (isAutoComplete)
            {
                combo.AutoCompleteMode = AutoCompleteMode.Suggest;
                combo.AutoCompleteSource = AutoCompleteSource.CustomSource;
                combo.AutoCompleteCustomSource = ReturnAutoCompleteCustomSource();
            }
            else
            {
                combo.AutoCompleteMode = AutoCompleteMode.None;
            }
        }
        #endregion
        void UpdateAutoComplete()
        {
            TagNames.Clear();
            TagNamesList.Clear();

            if (SymbolTable != null)
            {
                TCE.Core.TCEValidator tceValidator = new TCE.Core.TCEValidator();
                foreach (Symbol symbol in SymbolTable.GetSymbolList(false))
                {
                    // Keeps only symbols that have a real tag assigned: a valid data-type instance
                    // whose tag name differs from its allocation number. A symbol whose tag equals
                    // its own allocation number is left out.
                    if (symbol.IsValid && symbol.Category == WindLDR.Globals.Enums.SymbolCategory.DataTypeInstance && symbol.GetTagName(false) != symbol.GetAllocationNumber())
                    {
                        // If reading a tag name throws, that symbol is skipped and the rest of the
                        // table is still processed.
                        try
                        {
                            string tagname = symbol.GetTagName(true);
                            if (string.IsNullOrEmpty(tagname))
                            {
                                continue;
                            }
                            TagNamesList.Add(tagname);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Sorted with the default string comparer before being copied, so the suggestions
            // appear in that order.
            TagNamesList.Sort();
            for (int i = 0; i < TagNamesList.Count; i++)
            {
                TagNames.Add(TagNamesList[i]);
            }
        }
    }	
	#endregion
}
