using System;
using System.Collections;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Exceptions;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;

namespace WindLDR.TagManager
{
    public class TagProvider:ITagProvider
    {
        /// Symbol table collector
        private ArrayList listSymbolTable = new ArrayList();
        /// Whether TCE_GridView OnCurrentCellChanged updated 
        private bool tCEGridViewCurrentCellUpdate = true;
        
        /// <summary>
        /// Check whether cell update or not
        /// Set false when adding a new comment
        /// </summary>
        /// <param name="value">Register update when event occurs</param>
        public void SetTCEGridViewCurrentCellUpdate(bool value)
        {
            // Set to false while a new comment is being added, so the grid's current-cell-changed
            // handler can tell that the change was not made by the user.
            this.tCEGridViewCurrentCellUpdate = value;
        }

        /// <summary>
        /// Return current Cell Update state
        /// </summary>
        /// <returns>bool</returns>
        public bool GetTCEGridViewCurrentCellUpdate()
        {
            return this.tCEGridViewCurrentCellUpdate;
        }
        
        /// <summary>
        /// Insert this user-defined symbol table
        /// </summary>
        /// <param name="symbolTable">Container of symbol</param>
        public void AddSymbolTable(ISymbolTable symbolTable)
        {
            this.listSymbolTable.Add(symbolTable);
        }

        /// <summary>
        /// Get symbol table by symbolTableID
        /// </summary>
        /// <param name="symbolTableID">Symbol table ID</param>
        /// <returns>Symbol ID corresponded to symbolTableID</returns>
        public ISymbolTable GetSymbolTable(int symbolTableID)
        {
            // The passed ID is kept as a macro number because every lookup below only matches the
            // table whose SymbolTableID is -1. One shared table serves all callers, and the
            // argument only decides its InternalMacroNo.
            int internalMacroNo = symbolTableID;
            symbolTableID = -1;

            //get symbol table which have same symbolTableId
            ISymbolTable symbolTable = null;
            for (int i = 0; i < this.listSymbolTable.Count; ++i)
            {
                if (((ISymbolTable)this.listSymbolTable[i]).SymbolTableID == symbolTableID)
                {
                    symbolTable = (ISymbolTable)this.listSymbolTable[i];
                }
            }

            if (symbolTable != null)
            {
                // The table stays in the user-defined macro context only when the number is a
                // user-defined macro number. Any other value, including -1, resets it to -1, so
                // each call switches the shared table's context.
                if (GlobalFunctions.IsUserDefineMacroNo(internalMacroNo))
                {   //Find by screen was displayed
                    symbolTable.InternalMacroNo = internalMacroNo;
                }
                else
                {
                    symbolTable.InternalMacroNo = -1;
                }
            }

            return symbolTable;
        }

        /// <summary>
        /// Add symbol for an symbol table
        /// </summary>
        /// <param name="symbolTableID">Symbol table ID</param>
        /// <param name="symbol">ISymbol Object</param>
        public void AddSymbol(int symbolTableID, ISymbol symbol)
        {
            // The macro number must be stamped on the symbol before the table number is
            // overwritten with -1, because the symbol is always added to the table with ID -1.
            if (GlobalFunctions.IsUserDefineMacroNo(symbolTableID))
            {
                symbol.InternalMacroNo = symbolTableID;
            }
            symbolTableID = -1;
            for (int i = 0; i < this.listSymbolTable.Count; ++i)
            {
                if (((ISymbolTable)this.listSymbolTable[i]).SymbolTableID == symbolTableID)
                {
                    ((ISymbolTable)this.listSymbolTable[i]).Add(symbol);
                }
            }
        }

        /// <summary>
        /// Add new symbol
        /// </summary>
        /// <param name="a_symbolTableID">Symbol table ID</param>
        /// <param name="a_sNewSymbol">New symbol</param>
        /// <param name="a_sNewComment">New comment</param>
        /// <param name="a_sNewAllocationNumber">New allocation number</param>
        /// <param name="a_bIsUsed">Whether is the symbol used</param>
        /// <param name="a_bySortType">Sort</param>
        /// <returns> Symbol ID corresponded ISymbol Object</returns>
        public int AddNewSymbol(int a_symbolTableID, string a_sNewSymbol, string a_sNewComment, string a_sNewAllocationNumber,
            bool a_bIsUsed, byte a_bySortType, EnumOperandFieldType operandFieldType)
        {
            ISymbolTable symbolTable = this.GetSymbolTable(a_symbolTableID); // get symbol table by id
            // An existing symbol at this allocation number is returned as it is, and the new tag
            // name and comment are ignored. Use AddNewOrUpdateSymbol to overwrite them.
            ISymbol symbol = symbolTable.Find(a_sNewAllocationNumber.ToString());
            
            if (symbol == null)
            {
                // A symbol created here keeps an empty tag name as given, unlike
                // AddNewOrUpdateSymbol, and the sort type argument is not used.
                symbol = new Symbol(a_sNewSymbol.ToString(), a_sNewComment, a_sNewAllocationNumber.ToString(), a_bIsUsed, -1);
                symbol.SetSymbolType(operandFieldType);
                this.AddSymbol(a_symbolTableID, symbol);
            }
            return symbol.GetSymbolId(); // return symbol id            
        }

        /// <summary>
        /// Clear tag name and comment
        /// </summary>
        /// <param name="a_symbolTableID">Symbol table ID</param>
        /// <returns>bool</returns>
        public bool ClearSymbolTagNameandComment(int a_symbolTableID)
        {
            for (int i = 0; i < this.listSymbolTable.Count; ++i)
            {                
                if (a_symbolTableID == ((ISymbolTable)this.listSymbolTable[i]).SymbolTableID)
                {
                    // Resetting the tag name to the allocation number and the comment to empty
                    // turns each symbol back into an untagged entry without removing it. The
                    // method always returns true.
                    IList<ISymbol> symbols = ((ISymbolTable)this.listSymbolTable[i]).GetSymbolList(false);
                    for (int j = 0; j < symbols.Count; ++j)
                    {
                        ISymbol symbol = symbols[j];
                        // Effect the current TagName container     
                        symbol.SetTagName(symbol.GetAllocationNumber());
                        symbol.SetComment(string.Empty);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Add new symbol or update a current symbol
        /// </summary>
        /// <param name="a_symbolTableID">Symbol table ID</param>
        /// <param name="a_sNewSymbol">New symbol</param>
        /// <param name="a_sNewComment">New comment</param>
        /// <param name="a_sNewAllocationNumber">New allocation number</param>
        /// <param name="a_bIsUsed">Whether is the symbol used</param>
        /// <returns>Symbol ID corresponded ISymbol Object</returns>
        public int AddNewOrUpdateSymbol(int a_symbolTableID, string a_sNewSymbol, 
            string a_sNewComment, string a_sNewAllocationNumber, bool a_bIsUsed, EnumOperandFieldType operandFieldType)
        {
            ISymbolTable symbolTable = this.GetSymbolTable(a_symbolTableID); // get symbol table by id
            ISymbol symbol = symbolTable.Find(a_sNewAllocationNumber.ToString());

            // An empty or null tag name falls back to the allocation number, both for a new symbol
            // and for an update.
            string tagName = String.IsNullOrEmpty(a_sNewSymbol) ? a_sNewAllocationNumber : a_sNewSymbol;
            if (symbol == null)
            {
                symbol = new Symbol(tagName, a_sNewComment, a_sNewAllocationNumber.ToString(), a_bIsUsed, -1);
                symbol.SetSymbolType(operandFieldType);
                this.AddSymbol(a_symbolTableID, symbol);
            }
            else // Change from symbol to tag name
            {
                // Effect the current TagName container     
                symbol.SetTagName(tagName);
                symbol.SetComment(a_sNewComment);
            }
            return symbol.GetSymbolId(); // return symbol id
        }

        /// <summary>
        /// Delete symbol table
        /// </summary>
        /// <param name="symbolTableID">Symbol table ID</param>
        public void DeleteSymbolTable(int symbolTableID)
        {
            // Only the table whose SymbolTableID is -1 is ever removed, whatever ID is passed.
            symbolTableID = -1;
            for (int i = 0; i < this.listSymbolTable.Count; ++i)
            {
                if (((ISymbolTable)this.listSymbolTable[i]).SymbolTableID == symbolTableID)
                {
                    this.listSymbolTable.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Delete user-defined symbol table which included in tag manager.
        /// </summary>
        public void DeleteSybmolTableForUserDefinedMacro(int internalMacroNo)
        {
            // Tags of the given macro are removed from the shared table with ID -1. The cast
            // requires that table to be a SymbolTable.
            int symbolTableID = -1;
            foreach (ISymbolTable symbolTable in this.listSymbolTable)
            {
                if (symbolTable.SymbolTableID == symbolTableID)
                {
                    ((SymbolTable)symbolTable).RemoveForAllTagInUserDefinedMacro(internalMacroNo);
                }
            }
        }

        /// <summary>
        /// SetUmacroArgumentCommentsToSymbol
        /// </summary>
        /// <param name="symbolTable">symbol table</param>
        /// <param name="internalMacroNo">user-defined macro no.</param>
        /// <param name="argDeviceNum">number of arguments</param>
        /// <param name="argTAGNames">TAG names to set</param>
        /// <param name="argComments">comments to set </param>
        public static void SetUmacroArgumentCommentsToSymbol(ITagProvider tagManager, ISymbolTable symbolTable, int internalMacroNo, int argDeviceNum, string[] argTAGNames, string[] argComments)
        {
            // The shared table's macro context is switched to this macro while the arguments are
            // written, and restored at the end. Lookups, adds and deletes in the loop then act on
            // this macro's arguments.
            int internalMacroNoSave = symbolTable.InternalMacroNo;
            symbolTable.InternalMacroNo = internalMacroNo;

            // The loop always covers arguments A1 to A100. Indexes below argDeviceNum are created
            // or updated, and any higher argument that still exists is deleted. argTAGNames and
            // argComments must therefore hold at least argDeviceNum entries. For example, with
            // argDeviceNum 3, A1 to A3 are kept and A4 to A100 are removed.
            for (int i = 0; i < 100; i++)
            {
                string argAllocationNum = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(String.Format(@"A{0}", i + 1));
                if (i < argDeviceNum)
                {
                    ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(argAllocationNum);

                    if (symbol == null)
                    {
                        string TAGName;
                        // An empty or null tag name falls back to the allocation number, so a
                        // symbol never ends up without a tag name.
                        if (String.IsNullOrEmpty(argTAGNames[i]))
                        {
                            TAGName = argAllocationNum;
                        }
                        else
                        {
                            TAGName = argTAGNames[i];
                        }

                        symbol = new Symbol(TAGName, argComments[i], argAllocationNum, false, internalMacroNo);
                        // Argument symbols are created with IsUsed false and with this macro's
                        // number, and are typed INNER.
                        symbol.SetSymbolType(EnumOperandFieldType.INNER);
                        symbolTable.Add(symbol);
                    }
                    else
                    {
                        // Clearing the tag name resets it to the allocation number instead of
                        // leaving it empty, matching the fallback used on creation.
                        if (!String.IsNullOrEmpty(argTAGNames[i]))
                        {
                            symbol.SetTagName(argTAGNames[i]);
                        }
                        else
                        {
                            symbol.SetTagName(argAllocationNum);
                        }
                        symbol.SetComment(argComments[i]);
                    }
                }
                else
                {
                    if (symbolTable.GetSymbolFromAllocationNumber(argAllocationNum) != null)
                    {
                        symbolTable.Delete(argAllocationNum);
                    }
                }
            }

            // The saved context is restored even when nothing changed. It is not restored if an
            // exception escapes the loop.
            symbolTable.InternalMacroNo = internalMacroNoSave;
        }

        public static void GetUmacroTAGsAndCommentsFromSymbol(ITagProvider tagManager, int internalMacroNo, int argDeviceNum, out string[] nowTAGs, out string[] nowComments)
        {
            ISymbolTable cnvSymbolTable = tagManager.GetSymbolTable(internalMacroNo);
            // The arrays are sized argDeviceNum, so with zero the caller gets empty arrays and no
            // lookups are made.
            nowComments = new string[argDeviceNum];
            nowTAGs = new string[argDeviceNum];
            for (int argCount = 0; argCount < argDeviceNum; argCount++)
            {
                string argAllocationNo = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(String.Format(@"A{0}", argCount + 1));
                string tag = cnvSymbolTable.GetTagName(argAllocationNo);
                // A tag equal to its allocation number means no tag was set, so the caller gets an
                // empty string, the reverse of the fallback used when writing.
                if (tag == null) { tag = string.Empty; }
                else if (tag == argAllocationNo) { tag = string.Empty; }
                nowTAGs[argCount] = tag;

                string temp = cnvSymbolTable.GetComment(argAllocationNo);
                if (temp == null) { temp = string.Empty; }
                nowComments[argCount] = temp;
            }

            // Calling with -1 resets the shared table's InternalMacroNo to -1, which undoes the
            // macro context set by the lookup at the top.
            tagManager.GetSymbolTable(-1);
        }

        /// Handles ChangeCurrentCell event
        public event EventHandler<TagEventArgs> ChangeCurrentCell;

        ///<summary>
        ///Execute ChangeCurrentCell event.
        ///</summary>
        public void CallChangeCurrentCell(TagEventArgs args)
        {
            // Nothing is raised when there are no subscribers or when args is null.
            if (args != null && ChangeCurrentCell != null)
            {
                ChangeCurrentCell(this, args);
            }
        }

        /// <summary>
        /// Validate tag name.
        /// </summary>
        /// <param name="inputTag">tag name to validate</param>
        public static void ValidateTag(ITagProvider tagManager, string inputTag, string allocationNo)
        {
            //validate tag name with TCEValidator
            TCE.Core.TCEValidator tceVal = new TCE.Core.TCEValidator();
            // The format is checked first, and the duplicate check runs only when that passes.
            // Both report a failure by throwing.
            tceVal.ValidateTag(inputTag, allocationNo);

            CheckDuplicateTagForUserDefinedMacro(tagManager, inputTag);
        }

        /// <summary>
        /// Check if tag name is already used by another symbol when user-defined macro is enabled
        /// </summary>
        /// <param name="tagManager">tag manager</param>
        /// <param name="inputTag">tag name to check</param>
        public static void CheckDuplicateTagForUserDefinedMacro(ITagProvider tagManager, string inputTag)
        {
            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                // Symbols are checked only when user-defined macros are enabled for the current
                // PLC type. The check searches the full list from the shared table, and when that
                // list is not a List<ISymbol> no duplicate check is made.
                List<ISymbol> allSymbols = tagManager.GetSymbolTable(-1).GetSymbolList(true) as List<ISymbol>;
                if (allSymbols != null)
                {
                    ISymbol existingSymbol = allSymbols.Find(item => item.GetTagName(true) == inputTag);
                    if (existingSymbol != null)
                    {
                        string existingSymbolAllocation = existingSymbol.GetAllocationNumber();
                        // A clash with a WL argument of a user-defined macro gets its own
                        // exception type. That exception carries the macro number as shown to the
                        // user, so the caller can point at the argument. Any other clash throws a
                        // plain Exception.
                        if (GlobalFunctions.GetOperandType(existingSymbolAllocation) == EnumOperandTypes.WL
                            && GlobalFunctions.IsUserDefineMacroNo(existingSymbol.InternalMacroNo))
                        {
                            int externalMacroNo = GlobalFunctions.ConvertToExternalNo(((Symbol)existingSymbol).InternalMacroNo);
                            throw new UserDefinedMacroDuplicateTagException(
                                String.Format(XMLResourceManager.Default.GetMLString("ARGUMENT_SETTINGS_DIALOG_ERROR_1",
                                "Tag Name {0} is already assigned to argument. \r\n(User-defined Macro No.{1} {2})"),
                                inputTag, externalMacroNo, existingSymbolAllocation), externalMacroNo, inputTag, existingSymbolAllocation);

                        }
                        else
                        {
                            throw new Exception(Common.Multilang.ResourceManager.Instance.GetString("TAGCOMMENT_DUPLICATETAGMANE") + " " + inputTag
                                                + " " + Common.Multilang.ResourceManager.Instance.GetString("TAGCOMMENT_DUPLICATEALLOCATION")
                                                + " " + existingSymbolAllocation);
                        }
                    }
                }
            }
        }
    }
}
