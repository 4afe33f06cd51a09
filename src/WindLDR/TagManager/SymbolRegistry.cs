using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.TagManager
{
    /// <summary>
    /// Registry of symbols, looked up by tag name, allocation number or as constants.
    /// </summary>
    internal class SymbolRegistry
    {
        internal event EventHandler<SymbolEventArgs> UnallocatedTagDeleted;

        private DictionaryEx<ISymbol> tagNameDictionary = new DictionaryEx<ISymbol>();

        private DictionaryEx<ISymbol> allocationNoDictionary = new DictionaryEx<ISymbol>();

        private MultiValueDictionary<string, ISymbol> constantDictionary = new MultiValueDictionary<string, ISymbol>();

        private List<ISymbol> symbolPool = new List<ISymbol>();

        internal void RegisterSymbol(ISymbol symbol)
        {
            if (symbol != null)
            {
                symbolPool.Add(symbol);

                try
                {
                    if (symbol.Category == SymbolCategory.DeviceAddress)
                    {
                        // Removing before adding keeps exactly one handler when a symbol is
                        // registered again.
                        symbol.SymbolDataChanged -= symbol_SymbolDataChanged;
                        symbol.SymbolDataChanged += symbol_SymbolDataChanged;

                        //Purpose: If this symbol is an auto/un-allocated, then, check whether there is an existing symbol with the same tag
                        // name exists. If there is, then, delete the existing one and then, add this one.
                        if (tagNameDictionary.ContainsKey(symbol.GetTagName()))
                        {
                            ISymbol existingSymbol = tagNameDictionary[symbol.GetTagName()];

                            // Delete the old one.
                            if (existingSymbol.GetAllocationNumber().Length > 0 &&
                                existingSymbol.GetAllocationNumber().Substring(0, 1).Equals("U"))
                            {
                                tagNameDictionary.Remove(symbol.GetTagName());
                                allocationNoDictionary.Remove(existingSymbol.GetAllocationNumber());
                                symbolPool.Remove(existingSymbol);
                            }
                        }

                        // Both keys are the language-specific forms, the same ones the change
                        // events carry, so ChangeKey can find them later.
                        tagNameDictionary.Add(symbol.GetTagName(), symbol);
                        allocationNoDictionary.Add(symbol.GetAllocationNumber(), symbol);
                    }
                    else
                    {
                        // Constants go into a multi-value dictionary, so several constants may
                        // share one allocation key, told apart by symbol type in FindConstant.
                        constantDictionary.Add(symbol.GetAllocationNumber(), symbol);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged; the symbol already added to the pool remains
                    // there.
                    Console.WriteLine("Error in Symbol Registry: " + ex.Message);
                }
            }
        }

        internal void UnregisterSymbol(ISymbol symbol)
        {
            if (symbol == null)
            {
                return;
            }

            if (symbol.Category == SymbolCategory.DeviceAddress)
            {
                // Eveent if removing the tag name fails, removal of allocation number
                // will be attempted.
                allocationNoDictionary.Remove(symbol.GetAllocationNumber());
                tagNameDictionary.Remove(symbol.GetTagName());

                // The event fires only for variables whose allocation key starts with "U", after
                // both dictionary entries are gone.
                if (symbol.GetAllocationNumber().Length > 0
                    && symbol.GetAllocationNumber().Substring(0, 1).Equals("U")
                    && UnallocatedTagDeleted != null)
                {
                    UnallocatedTagDeleted(this, new SymbolEventArgs(symbol));
                }
            }
            else
            {
                IList<ISymbol> sameKey = constantDictionary.FindAll(symbol.GetAllocationNumber());
                List<ISymbol> remaining = sameKey != null ? new List<ISymbol>(sameKey) : new List<ISymbol>();
                constantDictionary.Remove(symbol.GetAllocationNumber());
                foreach (ISymbol other in remaining)
                {
                    if (!object.ReferenceEquals(other, symbol))
                    {
                        constantDictionary.Add(symbol.GetAllocationNumber(), other);
                    }
                }
            }

            symbolPool.Remove(symbol);
        }

        internal void Clear()
        {
            // Clearing drops entries only; symbols keep their handler subscriptions to this
            // registry.
            symbolPool.Clear();
            tagNameDictionary.Clear();
            allocationNoDictionary.Clear();
            constantDictionary.Clear();
        }

        /// <summary>
        /// Find the Symbol.
        /// </summary>
        /// <param name="searchString">String to search.</param>
        /// <param name="searchBy">To teel whether to search by tagname or by allocation or both.</param>
        /// <returns>Symbol object if found/other wise null.</returns>
        internal ISymbol Find(string searchString, SearchField searchBy)
        {
            if (string.IsNullOrEmpty(searchString))
            {
                return null;
            }

            ISymbol symbol = null;

            switch (searchBy)
            {
                case SearchField.TagName:
                    // Constants take precedence: a constant with the same key hides a variable.
                    // The inner break and the one after it do the same, so symbol ends as
                    // whichever lookup last set it, or null.
                    if (constantDictionary.TryGetValue(searchString, out symbol) == false
                        && this.tagNameDictionary.TryGetValue(searchString, out symbol) == true) break;
                    break;
                case SearchField.AllocationNumber:
                    if (constantDictionary.TryGetValue(searchString, out symbol) == false
                        && allocationNoDictionary.TryGetValue(searchString, out symbol) == true) break;
                    break;
                case SearchField.Both:

                    // Search order for Both: constants, then tag names, then allocation numbers.
                    if (constantDictionary.TryGetValue(searchString, out symbol) == false
                        && this.tagNameDictionary.TryGetValue(searchString, out symbol) == false)
                    {
                        allocationNoDictionary.TryGetValue(searchString, out symbol);
                    }

                    break;
            }

            return symbol;
        }

        /// <summary>
        /// Find the Device.
        /// </summary>
        /// <param name="searchString">String to search.</param>
        /// <param name="searchBy">To teel whether to search by tagname or by allocation or both.</param>
        /// <returns>Symbol object if found/other wise null.</returns>
        internal ISymbol FindDevice(string searchString, SearchField searchBy)
        {
            if (string.IsNullOrEmpty(searchString))
            {
                return null;
            }

            switch (searchBy)
            {
                case SearchField.TagName:
                    // Unlike Find, this ignores constants entirely.
                    return tagNameDictionary.Find(searchString);
                case SearchField.AllocationNumber:
                    return allocationNoDictionary.Find(searchString);
                case SearchField.Both:
                    ISymbol foundDevice = null;
                    if ((foundDevice = tagNameDictionary.Find(searchString)) == null)
                    {
                        foundDevice = allocationNoDictionary.Find(searchString);
                    }
                    return foundDevice;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Looks up symbol table to find whether it has this constant object.
        /// If yes, it will return that else returns null.
        /// </summary>
        /// <param name="searchString"></param>
        /// <param name="symbolType"></param>
        /// <returns></returns>
        internal ISymbol FindConstant(string searchString, EnumOperandFieldType symbolType)
        {
            // Returns the first constant under this key whose type matches exactly; null when none
            // or the key is absent.
            IList<ISymbol> symbols = this.constantDictionary.FindAll(searchString);
            if (symbols != null)
            {
                foreach (ISymbol s in symbols)
                {
                    if (s.GetSymbolType() == symbolType)
                    {
                        return s;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up symbol table to find whether it has this constant object.
        /// If yes, it will return that else returns null.
        /// </summary>
        /// <param name="searchString"></param>
        /// <returns></returns>
        internal ISymbol FindConstant(string searchString)
        {
            return this.constantDictionary.Find(searchString);
        }

        /// <summary>
        /// Pool.
        /// </summary>
        internal int SymbolCount
        {
            get
            {
                return symbolPool.Count;
            }
        }

        /// <summary>
        /// Pool.
        /// </summary>
        internal IList<ISymbol> SymbolList
        {
            // A read-only view over the live pool, so it reflects later registrations.
            get { return symbolPool.AsReadOnly(); }
        }

        internal DictionaryEx<ISymbol> TagNames
        {
            get
            {
                return tagNameDictionary;
            }
        }

        internal DictionaryEx<ISymbol> AllocationNumbers
        {
            get
            {
                return allocationNoDictionary;
            }
        }

        internal MultiValueDictionary<string, ISymbol> Constants
        {
            get
            {
                return constantDictionary;
            }
        }

        internal bool CompareTo(SymbolRegistry otherRegistry)
        {
            // Equal counts plus each tag found with the same comment. Allocation numbers and types
            // are not compared, and the check runs one way only.
            if (this.SymbolCount != otherRegistry.SymbolCount)
            {
                return false;
            }

            for (int index = 0; index < this.symbolPool.Count; index++)
            {
                ISymbol symbol = this.symbolPool[index];
                ISymbol symbolElsewhere = otherRegistry.Find(symbol.GetTagName(), SearchField.TagName);

                if ((symbolElsewhere == null) || (symbol.GetComment().Equals(symbolElsewhere.GetComment()) == false))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// This is where the hashkey of the symbol and the lookup key must be in sync.
        /// If there a property change for that symbol, then update this dictionary.
        /// Few rules is necessary to check whether the symbol is changed. Like
        /// if the symbol has been changed and the old key is empty then this new name does not
        /// exist in the table so this event is changed is raised by when the new name is given to the
        /// symbol first time. Hence if its involved in a tag table then add it.
        /// The only key that cannot be changed is the symbol type.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void symbol_SymbolDataChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.Property)
            {
                case SymbolProperty.TagName:

                    // To add a tag name.
                    if (string.IsNullOrEmpty(e.Change.OldValue) == true)
                    {
                        ISymbol symbol = sender as ISymbol;

                        // If tag name already in dictionary, ignore it. Do not add.
                        if (this.tagNameDictionary.ContainsKey(e.Change.NewValue))
                        {
                            break;
                        }

                        tagNameDictionary.Add(e.Change.NewValue, symbol);
                    }
                    else // To change a tag name.
                    {
                        // A rename moves the existing entry. The symbol's own key fields are
                        // already updated when the event fires.
                        tagNameDictionary.ChangeKey(e.Change.OldValue, e.Change.NewValue);
                    }

                    break;
                case SymbolProperty.AllocationNumber:
                    // Allocation changes are always moved by key, including from an empty old key.
                    allocationNoDictionary.ChangeKey(e.Change.OldValue, e.Change.NewValue);
                    break;
            }
        }
    }
}
