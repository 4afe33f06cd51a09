/*
 * A grid cell text editor that offers sorted tag names from the symbol table as auto-complete
 * suggestions and applies the IME preference. Whether auto-complete is on is decided once per
 * control, when it is created, from the ladder preference and PLC-type support. The IME setting is
 * re-read at each BeginEdit. The suggestion data lives in static members shared by every instance:
 * UpdateAutoCompleteList rebuilds them from SymbolTable, and BeginEdit triggers that rebuild so
 * each edit sees the current tags. Ctrl+A is handled here to select the whole text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using TCE.Core;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.TagManager
{ 

    /// <summary>
    /// class TagGridTextBoxXEditControl
    /// </summary>
    public class TagGridTextBoxXEditControl : GridTextBoxXEditControl
    {
        #region AutoComplete Variables

        /// <summary>
        /// Field initializers run before the constructor body, so the constructor already sees this
        /// value; it is not refreshed afterwards.
        /// </summary>
        bool isAutoComplete = WindLDROptionsData.LadderPreferences.IsTagNameAutoCompleteChecked &&
                              PLCTypeDependentFunctionality.Instance.SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions();

        bool isIMEDisabled = WindLDROptionsData.LadderPreferences.IsIMEDisabled;

        /// <summary>
        /// Must be set before UpdateAutoCompleteList does anything; while it is null, the lists
        /// keep their previous contents.
        /// </summary>
        public static ISymbolTable SymbolTable { protected get; set; }

        protected static AutoCompleteStringCollection TagNames = new AutoCompleteStringCollection();

        public static List<string> TagNamesList = new List<string>();


        #endregion

        #region Constructor

        /// <summary>
        /// Default Contructor for TagGridTextBoxXEditControl
        /// </summary>
        public TagGridTextBoxXEditControl()
        {
            if (isAutoComplete)
            {
                this.AutoCompleteMode = AutoCompleteMode.Suggest;
                this.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
            else
            {
                this.AutoCompleteMode = AutoCompleteMode.None;
            }

            if (isIMEDisabled)
            {
                this.ImeMode = ImeMode.Disable;
            }
            else
            {
                this.ImeMode = ImeMode.NoControl;
            }
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Load tagNames
        /// </summary>
        public static void UpdateAutoCompleteList()
        {
            if (SymbolTable == null)
            {
                return;
            }

            TagNames.Clear();
            TagNamesList.Clear();
            TCEValidator tceValidator = new TCEValidator();
            foreach (Symbol symbol in SymbolTable.GetSymbolList(false))
            {
                try
                {
                    // Same filter as the tag text box: only valid device symbols with a real tag
                    // name are kept. GetTagName(false) equals the allocation number when no tag
                    // name is set, and a failure on one symbol skips only that symbol.
                    if (!symbol.IsValid || symbol.Category != SymbolCategory.DeviceAddress || symbol.GetTagName(false) == symbol.GetAllocationNumber())
                    {
                        continue;
                    }
                    string tagName = symbol.GetTagName(true);
                    if (string.IsNullOrEmpty(tagName))
                    {
                        continue;
                    }

                    TagNamesList.Add(tagName);
                }
                catch
                {
                }
            }

            // Sorted before copying so the suggestions appear in order; duplicate names are kept.
            TagNamesList.Sort();
            for (int i = 0; i < TagNamesList.Count; i++)
            {
                TagNames.Add(TagNamesList[i]);
            }

        }

        #endregion

        #region Implements BeginEdit

        public override bool BeginEdit(bool selectAll)
        {
            if (isAutoComplete)
            {
                // A fresh collection is built instead of clearing the old one. A collection
                // already handed to another control stays unchanged, while this control gets the
                // new one.
                TagNames = new AutoCompleteStringCollection();
                UpdateAutoCompleteList();
                this.AutoCompleteCustomSource = TagNames;
            }
            else
            {
                this.AutoCompleteMode = AutoCompleteMode.None;
            }

            isIMEDisabled = WindLDROptionsData.LadderPreferences.IsIMEDisabled;

            if (isIMEDisabled)
            {
                this.ImeMode = ImeMode.Disable;
            }
            else
            {
                this.ImeMode = ImeMode.NoControl;
            }

            return base.BeginEdit(selectAll);
        }
        #endregion

        #region Implement - ProcessCmdKey
        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="msg">A Message, passed by reference, that represents the Win32 message to process.</param>
        /// <param name="keyData">One of the Keys values that represents the key to process.</param>
        /// <returns>
        /// true if the keystroke was processed and consumed by the control; otherwise, false to allow further processing.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //To reflect the Control + A Action
            if (keyData == (Keys.A | Keys.Control))
            {
                // Consumes Ctrl+A so it selects the whole cell text rather than passing the key on
                // to the base handling.
                this.SelectAll();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
