/*
 * Keeps the symbols of one table, each pairing an allocation number with a tag name, a comment and
 * a used flag, and answers lookups by either key. Ordinary symbols are stored in the registry.
 * When InternalMacroNo is a user-defined macro number, argument-parameter addresses go to a
 * separate list keyed by macro number instead, and lookups through registeryFind and the
 * three-argument Find check that list first. A symbol added without an address gets a generated
 * "U" number from a per-table counter. Registered symbols have their change events re-raised as
 * SymbolDataUpdated from this table. A second pair of lists records NV4 tag entries as differences
 * from a baseline that InitalizeTagInfoForNV4 sets before SetTagInfoForNV4 compares against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using TCE.ICore.Interfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.ConfigurationManagement;

namespace WindLDR.TagManager
{
    public class SymbolTable : ISymbolTable
	{
        /// <summary>
        /// Holds every registered symbol that is not a macro argument, searchable by allocation
        /// number or tag name. Its UnallocatedTagDeleted event is exposed directly through this
        /// table's event of the same name.
        /// </summary>
        readonly SymbolRegistry _registry = new SymbolRegistry();

        private int symbolTableID;
        /// <summary>
        /// Raw bytes carried alongside the symbols. CopyTo assigns this same list object to the
        /// target rather than copying its contents.
        /// </summary>
        private List<byte> symbolFile;
        /// <summary>
        /// Entries that differ from originalTagInfoNV4, maintained by SetTagInfoForNV4 and handed
        /// out as the live list by GetTagInfoForNV4.
        /// </summary>
        protected List<TagInfoForNV4> tagInfoNV4    = new List<TagInfoForNV4>();
        /// <summary>
        /// Baseline that SetTagInfoForNV4 compares against. It is replaced by
        /// InitalizeTagInfoForNV4 and emptied by ClearOriginalTagInfoNV4.
        /// </summary>
        protected List<TagInfoForNV4> originalTagInfoNV4    = new List<TagInfoForNV4>();
        /// <summary>
        /// Starts at 1, so the first generated address is "U1". Both Add overloads increment it
        /// each time they generate an address, and nothing in this class resets it.
        /// </summary>
        int unallocatedDevicesCounter = 1;
        /// <summary>
        /// Every macro-related branch below tests this value with IsUserDefineMacroNo. When that
        /// test fails, all symbols go to the registry.
        /// </summary>
        int internalMacroNo = -1; /*value -1 considered as global symbol table*/

        /// <summary>
        /// Adds the macro number to a Symbol, so one list can hold argument symbols of several
        /// macros and filter them by the macro currently set on the table.
        /// </summary>
        protected class UserDefinedMacroSymbol : Symbol 
        {
            /// <summary>
            /// Fills the symbol through its setters and stores the macro number, which every list
            /// search below matches against.
            /// </summary>
            public UserDefinedMacroSymbol(int argInternalMacroNo, string argAllocationNumber, string argTagName, string argTagComment)
            {
                this.internalMacroNo = argInternalMacroNo;
                this.SetAllocationNumber(argAllocationNumber);
                this.SetTagName(argTagName);
                this.SetComment(argTagComment);
            }
            public int internalMacroNo { get; set; }
        }

        /// <summary>
        /// Entries here are never passed to the registry, because RegisterSymbol returns early for
        /// them. They therefore raise no SymbolDataUpdated through this table.
        /// AddForUserDefinedMacroArgDevice keeps at most one entry per pair of macro number and
        /// allocation number.
        /// </summary>
        List<UserDefinedMacroSymbol> userDefinedMacroSymbol = new List<UserDefinedMacroSymbol>();

        /// <summary>
        /// Inserts or updates one argument symbol. For example, calling it twice with macro 3 and
        /// the same address leaves a single entry that carries the second tag name and comment.
        /// </summary>
        private void AddForUserDefinedMacroArgDevice(int argInternalMacroNo, string argAllocationNumber, string argTagName, string argTagComment)
        {
            // Both the macro number and the address must match, so the same argument address can
            // exist once for each macro.
            int index = userDefinedMacroSymbol.FindIndex(delegate(UserDefinedMacroSymbol items)
            {
                    return items.internalMacroNo == argInternalMacroNo
                        && items.GetAllocationNumber() == argAllocationNumber;
            });

            if (index < 0)
            {
                userDefinedMacroSymbol.Add(new UserDefinedMacroSymbol(argInternalMacroNo, argAllocationNumber, argTagName, argTagComment));
            }
            else
            {
                // SetAllocationNumber is passed the number that was just matched on, so only the
                // tag name and comment change.
                userDefinedMacroSymbol[index].SetAllocationNumber(argAllocationNumber);
                userDefinedMacroSymbol[index].SetTagName(argTagName);
                userDefinedMacroSymbol[index].SetComment(argTagComment);
            }
        }
        /// <summary>
        /// Drops every entry of the given macro, whatever the table's current InternalMacroNo is.
        /// Entries of other macros are kept.
        /// </summary>
        public void RemoveForAllTagInUserDefinedMacro(int argInternalMacroNo)
        {
            userDefinedMacroSymbol.RemoveAll(delegate(UserDefinedMacroSymbol item)
            {
                return item.internalMacroNo == argInternalMacroNo;
            });
        }

        /// <summary>
        /// Only the ID is set here. InternalMacroNo stays -1 until a caller assigns it, so a new
        /// table behaves as a global table.
        /// </summary>
        public SymbolTable(int symbolTableID)
        {
            this.symbolTableID = symbolTableID;
        }

        public int SymbolTableID
        {
            get { return this.symbolTableID; }
            set { this.symbolTableID = value; }
        }

        public List<byte> SymbolFile
        {
            get { return this.symbolFile; }
            set { this.symbolFile = value; }
        }

        /// <summary>
        /// Changing this only changes which macro's entries the lookups see. Entries stored for
        /// other macros remain in userDefinedMacroSymbol.
        /// </summary>
        public int InternalMacroNo
        {
            get { return this.internalMacroNo; }
            set { this.internalMacroNo = value; }
        }

        public event EventHandler<List<string>> SetTagNameCheckList;

        /// <summary>
        /// Raises SetTagNameCheckList with this table as sender, and does nothing when no handler
        /// is attached.
        /// </summary>
        public void CallSetTagNameCheckList(List<string> tagNameList)
        {
            if (SetTagNameCheckList != null)
                SetTagNameCheckList(this, tagNameList);
        }

		public event EventHandler<SymbolEventArgs> SymbolDataAdded;
        /// <summary>
        /// Handlers are attached to the registry's event, so the arguments and sender they receive
        /// are whatever the registry supplies.
        /// </summary>
        public event EventHandler<SymbolEventArgs> UnallocatedTagDeleted
        {
            add { _registry.UnallocatedTagDeleted += value; } 
            remove { _registry.UnallocatedTagDeleted -= value; } 
        }

		public event EventHandler<PropertyChangedEventArgs> SymbolDataUpdated;

		/// <summary>
		/// Re-raises a symbol's change with this table as sender and fills in ChangedSymbol when
		/// the sender is an ISymbol. When nobody is subscribed, nothing happens and e is left
		/// unchanged.
		/// </summary>
		private void symbol_SymbolDataUpdated(object sender, PropertyChangedEventArgs e)
		{
			if (SymbolDataUpdated != null)
			{
				if (sender is ISymbol)
				{
					e.ChangedSymbol = sender as ISymbol;
				}

				SymbolDataUpdated(this, e);
			}
		}

		/// <summary>
		/// Macro argument symbols are not registered. Callers that reach this point with one have
		/// already stored it in userDefinedMacroSymbol.
		/// </summary>
		private void RegisterSymbol(ISymbol symbol)
		{
            if (GlobalFunctions.IsUserDefineMacroNo(internalMacroNo)
                && GlobalFunctions.GetOperandType(symbol.GetAllocationNumber()) == EnumOperandTypes.eArgumentParameter)
                return;

            // Detaching before attaching leaves exactly one subscription. A symbol registered
            // again, for example through AddRange, would otherwise raise SymbolDataUpdated twice
            // per change.
            symbol.SymbolDataChanged -= symbol_SymbolDataUpdated;
			symbol.SymbolDataChanged += symbol_SymbolDataUpdated;

            _registry.RegisterSymbol(symbol);
		}

        /// <summary>
        /// Looks the symbol up by allocation number, then removes it from whichever store holds it:
        /// the macro argument list or the registry. An unknown address does nothing.
        /// </summary>
        private void UnregisterSymbol(string searchString)
		{
			ISymbol symbol = registeryFind(searchString, SearchField.AllocationNumber);

			if (symbol == null) 
                return;

            if (GlobalFunctions.IsUserDefineMacroNo(internalMacroNo)
                && GlobalFunctions.GetOperandType(symbol.GetAllocationNumber()) == EnumOperandTypes.eArgumentParameter)
            {
                if (symbol is UserDefinedMacroSymbol)
                    userDefinedMacroSymbol.Remove((UserDefinedMacroSymbol)symbol);
            }
            else
                _registry.UnregisterSymbol(symbol);
		}

        /// <summary>
        /// Returns the symbol named by the device's tag only when that symbol has an empty
        /// allocation number. It returns null for an empty tag, an unknown tag, or a symbol that
        /// has an address.
        /// </summary>
        private ISymbol IsUnallocatedTagName(IDevice device)
        {
            if (string.IsNullOrEmpty(device.Tag))
                return null;

            ISymbol symbol = GetSymbolFromTagName(device.Tag);

            if (symbol == null)
                return null;

            if (string.IsNullOrEmpty(symbol.GetAllocationNumber()))
                return symbol;

            return null;
        }

		/// <summary>
		/// Searches by tag name and allocation number together, with the macro list checked first
		/// as described in registeryFind.
		/// </summary>
		public ISymbol Find(string searchString)
		{
			return registeryFind(searchString, SearchField.Both);
		}

		/// <summary>
		/// Only a macro table consults userDefinedMacroSymbol. Within that list, only entries of
		/// the current macro whose address is an argument parameter can match. In the Both and
		/// AllocationNumber modes, an argument-parameter search string returns the list's result or
		/// null without reaching the registry. A tag-name search that misses the list falls through
		/// to the registry.
		/// </summary>
		protected ISymbol registeryFind(string searchString, SearchField searchBy)
		{
            // Search in module symbol table as first for user define macro.
            if (GlobalFunctions.IsUserDefineMacroNo(internalMacroNo))
            {
                if (searchBy == SearchField.Both)
                {
                    // An argument-parameter string is treated as an address here, and a miss
                    // returns null rather than searching the registry.
                    if (GlobalFunctions.GetOperandType(searchString) == EnumOperandTypes.eArgumentParameter)
                    {
                        UserDefinedMacroSymbol sym = userDefinedMacroSymbol.Find(delegate(UserDefinedMacroSymbol item) 
                        { return item.GetAllocationNumber() == searchString
                            && item.internalMacroNo == internalMacroNo; });
                        if (sym != null)
                            return sym;
                        else
                            return null;
                    }
                    else
                    {
                        // Any other string is tried as a macro argument's tag name. For example,
                        // "Speed" in macro 3 matches an argument entry of macro 3 tagged "Speed",
                        // and otherwise the registry is searched.
                        UserDefinedMacroSymbol sym = userDefinedMacroSymbol.Find(delegate(UserDefinedMacroSymbol item)
                        {
                            return item.GetTagName(false) == searchString
                            && GlobalFunctions.GetOperandType(item.GetAllocationNumber()) == EnumOperandTypes.eArgumentParameter
                            && item.internalMacroNo == internalMacroNo;
                        });
                        if (sym != null)
                            return sym;
                    }
                }
                else if (searchBy == SearchField.AllocationNumber)
                {
                    // Addresses that are not argument parameters skip the list and are looked up
                    // in the registry below.
                    if (GlobalFunctions.GetOperandType(searchString) == EnumOperandTypes.eArgumentParameter)
                    {
                        UserDefinedMacroSymbol sym = userDefinedMacroSymbol.Find(delegate(UserDefinedMacroSymbol item) 
                        { return item.GetAllocationNumber() == searchString 
                            && item.internalMacroNo == internalMacroNo; });
                        if (sym != null)
                            return sym;
                        else
                            return null;
                    }
                }
                else if (searchBy == SearchField.TagName)
                {
                    // The tag-name mode matches only argument entries of the current macro, then
                    // falls back to the registry on a miss.
                    UserDefinedMacroSymbol sym = userDefinedMacroSymbol.Find(delegate(UserDefinedMacroSymbol item) 
                    {
                        return item.GetTagName(false) == searchString
                        && GlobalFunctions.GetOperandType(item.GetAllocationNumber()) == EnumOperandTypes.eArgumentParameter
                        && item.internalMacroNo == internalMacroNo; 
                    });
                    if (sym != null)
                        return sym;
                }
            }

            // Non-macro tables, and searches that fell through above, use the registry with the
            // same search field.
            return _registry.Find(searchString, searchBy);
		}

        /// <summary>
        /// A string that parses as an argument parameter is never accepted as a tag name. Argument
        /// symbols can still be found here by their actual tag names through registeryFind.
        /// </summary>
        public ISymbol GetSymbolFromTagName(string tagName)
        {
            if (EnumOperandTypes.eArgumentParameter == GlobalFunctions.GetOperandType(tagName))
                return null;

            return registeryFind(tagName, SearchField.TagName);
        }

		/// <summary>
		/// Adds a symbol or merges it into an existing one. Input with neither an address nor a
		/// tag, and timing-model symbols, are ignored. A missing address is replaced with a
		/// generated "U" number that is written back onto newSymbol. A device whose address matches
		/// an existing symbol updates that symbol and raises no SymbolDataAdded. Any other accepted
		/// symbol is registered and announced.
		/// </summary>
		public void Add(ISymbol newSymbol)
		{
			if ((string.IsNullOrEmpty(newSymbol.GetAllocationNumber()) &&
				string.IsNullOrEmpty(newSymbol.GetTagName(false))) ||
				(newSymbol.GetSymbolType() == EnumOperandFieldType.eTimingModel))
				return; 


            string oldTagName = String.Empty;

			bool isUnallocatedTag = false;

			string allocationNumber = newSymbol.GetAllocationNumber();

            if (string.IsNullOrEmpty(allocationNumber))
            {
                // MMI read the address as empty string as 1st element is NULL(empty)
                allocationNumber = "U" + unallocatedDevicesCounter++;
                isUnallocatedTag = true;
                newSymbol.SetAllocationNumber(allocationNumber);
            }
            else if (allocationNumber.StartsWith("U")) // Unallocated tags has "U###" allocation Number.
            {
                isUnallocatedTag = true;
            }
            // In a macro table, an argument address stores a new UserDefinedMacroSymbol built from
            // newSymbol's values. The newSymbol object itself is not kept.
            if (GlobalFunctions.IsUserDefineMacroNo(internalMacroNo) && GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.eArgumentParameter)
            {
                AddForUserDefinedMacroArgDevice(internalMacroNo, newSymbol.GetAllocationNumber(),
                    newSymbol.GetTagName(false),
                    newSymbol.GetComment()
                    );
                return;
            }
            
            ISymbol existingSymbol = null;

			if (newSymbol.GetSymbolType() == EnumOperandFieldType.eDevice)
			{
				// Devices with a valid address or an unallocated one are merged or added by
				// address. Other devices fall to the else branch and become user symbols.
				if (GlobalFunctions.IsValidAllocationNumber(allocationNumber) || (isUnallocatedTag == true))
				{
					if (isUnallocatedTag == false)
					{
						// Only the local copy is converted. It is used for the lookup and for the
						// tag-name comparison below, and newSymbol keeps the address it came with.
						if (allocationNumber.Length < 4)
						{
							// If device has a valid prefix - model.
							allocationNumber = allocationNumber.ConvertStringIntoAllocationNumberFormat();
						}
					}

					// The tag-name lookup is used only when conversion has left the address empty.
					if (!string.IsNullOrEmpty(allocationNumber))
						existingSymbol = GetSymbolFromAllocationNumber(allocationNumber);
					else
						existingSymbol = GetSymbolFromTagName(newSymbol.GetTagName(false));

					// The existing object keeps its identity and its registration, and only its
					// tag name, comment and used flag are overwritten.
					if (existingSymbol != null) 
					{
                        oldTagName = newSymbol.GetTagName(false);
					    
                        // Modified for adding local regiser with valid device prefix
                        if (!string.IsNullOrEmpty(newSymbol.GetTagName(false)))
                        {
                            // Using GetSymbolFromTagName() in empty string raising issue
                            // Only applicable while 1st element is NULL(empty)
                            // Normal range validation while loading if there is some entries in the address
                            oldTagName = newSymbol.GetTagName(false);

                            // Existing symbol may be available in dictionary with same tagname & allocation number
                            if (!allocationNumber.Equals(oldTagName) && GlobalFunctions.IsValidAllocationNumber(oldTagName))
                                existingSymbol.SetTagName(allocationNumber);
                            else
                                existingSymbol.SetTagName(newSymbol.GetTagName(false));
                        }
                        else
                        {
                            // With no tag name supplied, the tag defaults to the address.
                            existingSymbol.SetTagName(allocationNumber);
                        }
						// The comment and used flag are copied even when empty, so they replace
						// the existing values.
						existingSymbol.SetComment(newSymbol.GetComment());
                        existingSymbol.SetIsUsed(newSymbol.GetIsUsed());
						
						return;
					}
					else
					{
						// Existing symbol may be available in dictionary with same tagname & allocation number
						oldTagName = newSymbol.GetTagName(false);

						// The same rule applies to a new symbol: a tag that spells a different
						// valid address becomes this symbol's address.
						if (!allocationNumber.Equals(oldTagName) && GlobalFunctions.IsValidAllocationNumber(oldTagName))
							newSymbol.SetTagName(allocationNumber);

						existingSymbol = newSymbol;
					}
				}
				else
				{
					// A device whose address is neither valid nor unallocated is reclassified as a
					// user symbol and registered with its values unchanged.
					newSymbol.SetSymbolType(EnumOperandFieldType.eUserSymbols);
					existingSymbol = newSymbol;
				}
			}
			else
			{
				// A non-device symbol with a "U" address is dropped without being registered.
				if (isUnallocatedTag)
					// Constant shouldn't have this kind of allocation number. 
					return;

				existingSymbol = newSymbol;
			}

			// Registration comes before the event, so handlers of SymbolDataAdded can already find
			// the symbol in the table.
			RegisterSymbol(existingSymbol);

			if (SymbolDataAdded != null)
				SymbolDataAdded(this, new SymbolEventArgs(existingSymbol));			
		}

        /// <summary>
        /// Ensures an entry exists for an address and returns that address in its stored form. The
        /// address is first converted to its language-specific form. If no tag name is found for
        /// it, a symbol is added whose tag name is the address itself. Any exception is swallowed,
        /// so the caller receives the value reached so far, or the input if the conversion threw.
        /// </summary>
        public string CheckAndAdd(string newAllocationNumber)
        {
            try
            {
                newAllocationNumber = MakeLanguageSpecific(newAllocationNumber);

                // An empty result means either that no symbol has this address or that its tag
                // name is empty. In both cases Add is called, which updates or creates the symbol.
                if (string.IsNullOrEmpty(GetTagName(newAllocationNumber)))
                {
                    // The parameters are tag name, comment, address. Passing the address as the
                    // tag name makes the new symbol display its address.
                    ISymbol symbol = Add(newAllocationNumber, string.Empty, newAllocationNumber);

                    if (symbol != null)
                    {
                        // Add may have reformatted a short address, so the returned symbol's
                        // address replaces the input.
                        newAllocationNumber = symbol.GetAllocationNumber();
                    }
                }
            }
            catch (Exception)
            {
            }
            return newAllocationNumber;
        }

        /// <summary>
        /// Returns the updated existing symbol, a newly registered one, or null when both tag name
        /// and address are empty. In a macro table, an argument address returns a fresh Symbol that
        /// is separate from the list entry, so later changes to the returned object do not reach
        /// the stored entry.
        /// </summary>
        public ISymbol Add(string tagName, string comment, string allocationNumber)
        {
            if (string.IsNullOrEmpty(tagName) && string.IsNullOrEmpty(allocationNumber))
                return null;

            bool isUnallocatedTag = false;

            // Generates the next "U" number. The caller has no symbol object to receive it, so the
            // number is only visible through the returned symbol.
            if (string.IsNullOrEmpty(allocationNumber))
            {
                allocationNumber = "U" + unallocatedDevicesCounter++;
                isUnallocatedTag = true;
            }
            else if (allocationNumber.StartsWith("U"))
                isUnallocatedTag = true;

            // The symbol stays a device for valid and unallocated addresses. For example, "U5"
            // remains a device, while an invalid non-"U" address becomes a user symbol.
            EnumOperandFieldType symbolType = EnumOperandFieldType.eDevice;

            if (GlobalFunctions.IsValidAllocationNumber(allocationNumber))
            {
                // Addresses shorter than four characters are reformatted, and that form is used
                // both for the lookup and for a newly created symbol.
                if (allocationNumber.Length < 4)
                    allocationNumber = allocationNumber.ConvertStringIntoAllocationNumberFormat();
            }
            else if (!isUnallocatedTag)
                symbolType = EnumOperandFieldType.eUserSymbols;

            if (GlobalFunctions.IsUserDefineMacroNo(internalMacroNo) && GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.eArgumentParameter)
            {
                AddForUserDefinedMacroArgDevice(internalMacroNo, allocationNumber, tagName, comment);
                return new Symbol(tagName, comment, allocationNumber, false, internalMacroNo);
            }

            ISymbol symbol = null;

            // The address is non-empty here unless the conversion emptied it, so the lookup is
            // normally by address.
            if (!string.IsNullOrEmpty(allocationNumber))
                symbol = GetSymbolFromAllocationNumber(allocationNumber);
            else
                symbol = GetSymbolFromTagName(tagName);          
            
            // An existing symbol gets the new tag name, or its address when the tag is empty, plus
            // the new comment. No SymbolDataAdded is raised for this update.
            if (symbol != null)
            {
                if (!string.IsNullOrEmpty(tagName))
                    symbol.SetTagName(tagName);
                else
                    symbol.SetTagName(allocationNumber);

                symbol.SetComment(comment);

                return symbol;
            }
            else
            {
                // New symbols from this path always get macro number -1.
                Symbol newSymbol = new Symbol(tagName, comment, allocationNumber, false, -1);

                newSymbol.SetSymbolType(symbolType);

                RegisterSymbol(newSymbol);

                if (SymbolDataAdded != null)
                    SymbolDataAdded(this, new SymbolEventArgs(newSymbol));

                return newSymbol;
            }
        }

		/// <summary>
		/// ADDING DATA FROM PLC, NO UI INTERACTION
		/// </summary>
		/// <param name="device"></param>
		public void Add(IDevice_CrossREF device)
		{
		    // Adds or refreshes a symbol from a device record. A device without an address is
		    // keyed as "U" plus its Key. A device with no tag and no address is skipped, unless
		    // that "U" symbol exists, in which case it is removed below.
		    try
		    {
				// Example: with Key 7 and empty address and tag, the method returns unless "U7" is
				// registered.
				if (string.IsNullOrEmpty(device.AllocationNo) &&
					string.IsNullOrEmpty(device.Tag) &&
					(GetSymbolFromAllocationNumber("U" + device.Key) == null))
					return;      


                string allocationNumber = string.Empty;
                if (!string.IsNullOrEmpty(device.AllocationNo))
                {
                    allocationNumber = device.AllocationNo;
                }
                else
                {
                    allocationNumber = "U" + device.Key;
                }

                if (GlobalFunctions.IsUserDefineMacroNo(internalMacroNo) && GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.eArgumentParameter)
                {
                    AddForUserDefinedMacroArgDevice(internalMacroNo, allocationNumber, device.Tag, device.Comment);
                    return;
                }

                ISymbol symbol = GetSymbolFromAllocationNumber(allocationNumber);
			    string tmpComment = device.Comment;
                // Lone LF line endings become CRLF, but only when the comment has no CRLF at all,
                // so a comment with mixed endings is left unchanged.
                if (!tmpComment.Contains("\r\n"))
                {
                    tmpComment = tmpComment.Replace("\n", "\r\n");
                }

                if (symbol != null)
                {
                    if (string.IsNullOrEmpty(device.Tag))
                    {
                        // A device that has lost both its tag and its address removes its "U"
                        // symbol. The tag is cleared first, so the symbol's change event fires
                        // before it leaves the registry.
                        if (string.IsNullOrEmpty(device.AllocationNo))
                        {
                            symbol.SetTagName(string.Empty);
                            UnregisterSymbol(allocationNumber);
                        }
                        else
                        {
                            // With an address but no tag, the address becomes the tag and is also
                            // written back onto the device.
                            device.Tag = device.AllocationNo;
                            symbol.SetSymbol(device.Tag, tmpComment);
                        }
                    }
                    else
                    {
                        symbol.SetSymbol(device.Tag, tmpComment);
                    }

					// NV4 records are kept only when the project applications invoke this. An
					// empty tag is recorded as the address.
					if ((GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eNXProject) ||
							(GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eProject))
					{
						string tmpTagName = string.IsNullOrEmpty(device.Tag) ?
										allocationNumber : device.Tag;
						SetTagInfoForNV4(tmpTagName, allocationNumber, tmpComment);
					}

					// The update is sent through symbol_SymbolDataUpdated, so ChangedSymbol is
					// set. The Change<string> carries no old or new value, and the source is
					// marked eSupplier, the same as the added-event below.
					if (SymbolDataUpdated != null)
					{
						PropertyChangedEventArgs args = new PropertyChangedEventArgs(
								SymbolProperty.Comment,
								new Change<string>());
						args.SourceApplication = TALVINIAApplications.eSupplier;
						symbol_SymbolDataUpdated(symbol, args);
					}
                }
                else
                {
                    // New symbols from a device use the address as the tag when the device has
                    // none, and are registered before SymbolDataAdded fires.
                    string tmpTagName = string.IsNullOrEmpty(device.Tag) ? allocationNumber : device.Tag;
					symbol = new Symbol(tmpTagName, tmpComment, allocationNumber, false, -1);
                    RegisterSymbol(symbol);

					if ((GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eNXProject) ||
							(GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eProject))
					{
						SetTagInfoForNV4(tmpTagName, allocationNumber, tmpComment);
					}

					if (SymbolDataAdded != null)
					    SymbolDataAdded(this, new SymbolEventArgs(symbol, TALVINIAApplications.eSupplier));
                }
            }
		    catch (Exception)
		    {
                // An invalid tag is skipped so that the remaining tags can still be added.
            }			
		}

        public void Add(ISymbol newSymbol, bool isValidationRequired)
        {
            Add(newSymbol);
        }
		

		/// <summary>
		/// Replaces the registry contents. It clears the registry, then registers each symbol
		/// directly, with no merge rules, no generated addresses and no SymbolDataAdded. Macro
		/// argument symbols are skipped by RegisterSymbol, and userDefinedMacroSymbol is left as it
		/// is.
		/// </summary>
		public void AddRange(IList<ISymbol> symbols)
		{
            _registry.Clear();
            foreach (ISymbol symbol in symbols)
            {
                RegisterSymbol(symbol);
            }
		}

		/// <summary>
		/// Returns the comment of the symbol found by tag name or address. A null or empty input,
		/// or a miss, returns an empty string.
		/// </summary>
		public string GetComment(string tagName)
		{
			if (string.IsNullOrEmpty(tagName))
			{
				return string.Empty;
			}

			ISymbol symbol = null;

			if ((symbol = Find(tagName)) != null)
				return symbol.GetComment();

			return string.Empty;
		}

        /// <summary>
        /// Searches by address only, so a tag name passed here finds nothing outside a macro
        /// table's tag fallback.
        /// </summary>
        public string GetCommentUsingAllocationNumber(string allocationNumber)
        {
            ISymbol symbol = registeryFind(allocationNumber, SearchField.AllocationNumber);

            if (symbol != null)
                return symbol.GetComment();

            return string.Empty;
        }

		/// <summary>
		/// An unknown name gets a new symbol carrying this tag and comment with a generated
		/// address. For example, "Pump" not found becomes a symbol with the next "U" number.
		/// </summary>
		public void SetComment(string tagName, string comment)
		{
			if (string.IsNullOrEmpty(tagName))
				return;

            ISymbol symbol = registeryFind(tagName, SearchField.Both);

			if (symbol != null)
			{
				symbol.SetComment(comment);
			}
			else
				Add(tagName, comment, string.Empty);
		}

		/// <summary>
		/// The symbol can be found by its tag name, but it is removed by its allocation number,
		/// which UnregisterSymbol looks up again.
		/// </summary>
		public void Delete(string tagName)
		{
            ISymbol symbol = registeryFind(tagName, SearchField.Both);

			if (symbol != null)
				UnregisterSymbol(symbol.GetAllocationNumber());
		}

		/// <summary>
		/// The input is trimmed before searching, so surrounding spaces do not cause a miss.
		/// </summary>
		public string GetAllocationNumber(string tagName)
		{
			if (string.IsNullOrEmpty(tagName)) return string.Empty;

			ISymbol symbol = null;

			if ((symbol = registeryFind(tagName.Trim(), SearchField.Both)) != null)
			{
				return symbol.GetAllocationNumber();
			}
			return string.Empty;
		}

		/// <summary>
		/// Searches by address only and returns an empty string when nothing matches.
		/// </summary>
		public string GetTagName(string allocationNumber)
		{
			ISymbol symbol = registeryFind(allocationNumber, SearchField.AllocationNumber);

			if (symbol != null)
				return symbol.GetTagName(false);

			return string.Empty;
		}

        /// <summary>
        /// An unknown name returns true, so a missing symbol counts as used.
        /// </summary>
        public bool GetIsUsed(string tagName)
        {
        	ISymbol symbol = Find(tagName);

        	return ((symbol == null) || symbol.GetIsUsed());
        }

        public void SetIsUsed(string tagName, bool isUsed)
        {
        	ISymbol symbol = Find(tagName);

        	if (symbol != null)
        		symbol.SetIsUsed(isUsed);
        }


        public ISymbol GetSymbol(string searchString)
        {
            return Find(searchString);
        }


        public ISymbol GetSymbolFromAllocationNumber(string allocationNumber)
		{
            return registeryFind(allocationNumber, SearchField.AllocationNumber);
		}

        private int GetSymbolCount()
        {
            return _registry.SymbolCount;
        }

		/// <summary>
		/// An unknown address is passed to Add, which creates a symbol; a short valid address may
		/// be reformatted there.
		/// </summary>
		public void ChangeTagName(string tagName, string allocationNumber)
		{
            ISymbol symbol = registeryFind(allocationNumber, SearchField.AllocationNumber);

			if (symbol != null)
			{
				symbol.SetTagName(tagName);
			}
			else
			{
				Add(tagName, string.Empty, allocationNumber);
			}
		}

        public void ChangeTagNameAndComment(string allocationNumber, string tagName, string comment)
        {
            // Returns early without an address, or when there is neither a tag name nor a comment
            // to apply.
            if (string.IsNullOrEmpty(allocationNumber) || (string.IsNullOrEmpty(tagName) && string.IsNullOrEmpty(comment))) return;
            
            // The lookup tries the address first, and falls back to the tag name only when no
            // symbol has that address.
            ISymbol symbol = GetSymbolFromAllocationNumber(allocationNumber);

            if (symbol == null)
            {
                // Symbol might be there with tag name
                symbol = GetSymbolFromTagName(tagName);
            }

            if (symbol != null)
            {
                // Both values are written even if one is empty, so an empty tag name or comment
                // clears the existing value.
                symbol.SetTagName(tagName);
                symbol.SetComment(comment);
            }
            else
            {
                Add(tagName, comment, allocationNumber);
            }
        }

        /// <summary>
        /// Compares only the registries. The argument must be a SymbolTable or the cast throws, and
        /// the macro list and NV4 records are not compared.
        /// </summary>
        public bool CompareTo(ISymbolTable otherSymbolTable)
		{
            return _registry.CompareTo(((SymbolTable)otherSymbolTable).Registry);
		}

        /// <summary>
        /// In a macro table, argument addresses are answered from the list only, returning null on
        /// a miss. Devices are searched by tag name when isTagValue is true and by address
        /// otherwise. Any other field type goes to FindConstant, where isTagValue is not used.
        /// </summary>
        public ISymbol Find(string tagNameOrAllocationNumber, EnumOperandFieldType operandFieldType, bool isTagValue)
        {
            // Search in module symbol table as first for user define macro.
            if (GlobalFunctions.IsUserDefineMacroNo(internalMacroNo))
            {
                if (GlobalFunctions.GetOperandType(tagNameOrAllocationNumber) == EnumOperandTypes.eArgumentParameter)
                {
                    UserDefinedMacroSymbol sym = userDefinedMacroSymbol.Find(delegate(UserDefinedMacroSymbol item) 
                    { return item.GetAllocationNumber() == tagNameOrAllocationNumber
                        && item.internalMacroNo == internalMacroNo; });
                    if (sym != null)
                        return sym;
                    else
                        return null;
                }
            }

            if (operandFieldType == EnumOperandFieldType.eDevice)
            {
                return _registry.FindDevice(tagNameOrAllocationNumber, isTagValue ? SearchField.TagName : SearchField.AllocationNumber);
            }
            else
            {
                return _registry.FindConstant(tagNameOrAllocationNumber, operandFieldType);
            }
        }

        public ISymbol GetSymbolFromTagName(string tagName, EnumOperandFieldType operandFieldType)
        {
            return Find(tagName, operandFieldType,true);
        }

        /// <summary>
        /// Fills the target's registry with clones of this registry's symbols through AddRange,
        /// which clears the target's registry first. It also copies the ID and the same symbolFile
        /// list. The macro list, NV4 records and InternalMacroNo are not copied. Returns false for
        /// a null target.
        /// </summary>
        public bool CopyTo(ISymbolTable symbolTable)
        {
            if (symbolTable != null)
            {
                List<ISymbol> symbolList = new List<ISymbol>();
                foreach (ISymbol symbol in _registry.SymbolList)
                {
                    symbolList.Add(symbol.Clone());
                }
                symbolTable.AddRange(symbolList);
                symbolTable.SymbolTableID = this.symbolTableID;
                symbolTable.SymbolFile = this.symbolFile;
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method checks whether the allocation numbers of the current symbol table
        /// are valid for the current PLC selection and marks each symbol accordingly.
        /// </summary>
        public void UpdateInvalidAllocationNumbersForCurrentPLC()
        {
            // An empty registry returns at once. Symbols with an empty address or a "U" address
            // are skipped and keep their current IsValid value.
            if (GetSymbolCount() <= 0)
                return;

            Dictionary<string, IDeviceProperty> SymbolRangeDictionary = ConfigurationManager.Instance.GetDevicePropertiesForPLC();
            foreach (ISymbol item in _registry.AllocationNumbers.Values)
            {
                uint devNo = 0;
                bool markInvalidSymbol = true;

                string allocationNo = item.GetAllocationNumber();
                //Unallocated
                if (!String.IsNullOrEmpty(allocationNo) && !allocationNo.StartsWith("U"))
                {
                    string devType = string.Empty;
                    // The numeric part of the address is compared below against each device
                    // property's Min1 and Max1.
                    devNo = (uint)GlobalFunctions.GetAllocationNumberValue(allocationNo);

                    // Timer contacts are identified by a one-character prefix. Every other address
                    // uses its first two characters as its device type.
                    if (GlobalFunctions.GetTimerCounterType(allocationNo) != EnumOperandTypes.eTimerContact)
                    {
                        devType = allocationNo.Substring(0, 2);
                    }
                    else
                    {
                        //Timer Contact
                        devType = allocationNo.Substring(0, 1);
                    }

                    // The symbol is valid if any property with the same device type covers the
                    // number. For example, number 100 with a matching property whose range is 0 to
                    // 255 is marked valid.
                    foreach (IDeviceProperty devProperty in SymbolRangeDictionary.Values)
                    {
                        if (devProperty.Symbol.Equals(devType) &&
                            devNo >= devProperty.Min1 && devNo <= devProperty.Max1)
                        {
                            markInvalidSymbol = false;
                            break;
                        }
                    }

                    item.IsValid = !markInvalidSymbol;
                }
            }
        }

        /// <summary>
        /// Looks the operand up as an address, then converts the resulting tag name with the
        /// allocation-number converter.
        /// </summary>
        public string GetLanguageIndependentTagName(string operand)
        {
            return MakeLanguageIndependent(this.GetTagName(operand));
        }

        
        public IList<ISymbol> GetSortedSymbolsOnAllocationNo()
        {
			// Only symbols whose tag name is itself a valid allocation number are included. They
			// are keyed by address under the default string comparer, so the ordering is textual
			// rather than numeric.
			SortedList<string, ISymbol> sortedList = new SortedList<string, ISymbol>(_registry.SymbolList.Count);

			foreach (ISymbol s in _registry.SymbolList)
			{
				if (GlobalFunctions.IsValidAllocationNumber(s.GetTagName(false)))
					sortedList.Add(s.GetAllocationNumber(), s);
			}

			return sortedList.Values;
        }

        /**
         * Below methods is for NV4 project and later support.
         * */
        /// <summary>
        /// This method is for NV3 supported separated management files
        ///  and NV4 supported integrated management file compatibility.
        /// If user update management files, need to comparison the last origianal allocation. 
        /// So, if call the constructor every time, the original data is lossed.
        /// At first open the NX file, need to call constructor.
        /// </summary>
        /// <param name="taginfo"></param>
        public void InitalizeTagInfoForNV4(List<TagInfoForNV4> taginfo)
        {
            // The baseline is a new list, so later edits to the caller's list do not change it.
            // The pending differences are discarded at the same time.
            this.originalTagInfoNV4 = new List<TagInfoForNV4>(taginfo);
            this.tagInfoNV4.Clear();
        }
        /// <summary>
        /// save tag infomation for tagdb.xml file
        /// Every time save or saveas, always call this method
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="allocationNo"></param>
        /// <param name="tagComment"></param>
        /// <returns></returns>
        public bool SetTagInfoForNV4(string tagName, string allocationNo, string tagComment)
        {
            // Check valid PLC allocation number range.
            string tmpAllocationNo = allocationNo.ConvertStringIntoAllocationNumberFormat();
            // The address is converted first. An empty result or "0" is rejected with false and
            // changes nothing.
            if (string.IsNullOrEmpty(tmpAllocationNo) || tmpAllocationNo == "0")
            {
                return false;
            }

            if ((GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eNXProject) ||
                (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eProject))
            {
                // In the project applications, addresses starting with "P" are accepted but never
                // recorded.
                if (tmpAllocationNo.Substring(0, 1).Equals("P"))
                {
                    return true;
                }
            }

            // An existing record for this address is updated or removed. Otherwise a new record
            // may be added in the else branch.
            int currentIndex = tagInfoNV4.FindIndex(obj => obj.AllocationNo == tmpAllocationNo);
            // If exsit the same allocation number, update it
            if (currentIndex != -1)
            {
                // For MMI (New project dialog remains empty if tag name and comment are wiped out and saved)
                if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eMemoryInterface)
                {
                    if (!this.originalTagInfoNV4.Exists(org => org.AllocationNo == tmpAllocationNo))
                    {
                        // if not exist in original, delete it
                        if ((string.IsNullOrEmpty(tagName) && string.IsNullOrEmpty(tagComment)) ||
                            (tagName == tmpAllocationNo && string.IsNullOrEmpty(tagComment)))
                        {
                            tagInfoNV4.RemoveAt(currentIndex);
                            return true;
                        }
                    }

                    // A record identical to the baseline is no longer a difference and is removed.
                    // Example: baseline ("X", "Pump", "c") with input tag "Pump" and comment "c"
                    // removes the pending record for "X".
                    if (this.originalTagInfoNV4.Exists(org => ((org.AllocationNo == tmpAllocationNo) && (org.TagName == tagName) && (org.TagComment == tagComment))))
                    {
                        // same with original one, remove it
                        tagInfoNV4.RemoveAt(currentIndex);
                    }
                    else
                    {
                        // update it
                        var tag = tagInfoNV4[currentIndex];
                        tag.AllocationNo = string.Copy(tmpAllocationNo);
                        // A tag name equal to the address is stored as empty, so an unnamed
                        // address keeps no tag.
                        tag.TagName = (tmpAllocationNo == tagName) ? string.Empty : string.Copy(tagName);
                        tag.TagComment = string.Copy(tagComment);
                        // TagInfoForNV4 is a value type, since it is filled field by field without
                        // construction. The edited copy must therefore be stored back, or the list
                        // keeps the old values.
                        tagInfoNV4[currentIndex] = tag;
                    }
                }
                else if ((GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eProject) 
                    || (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eNXProject))
                {
                    // The project applications follow the same rule: drop the record when it
                    // matches the baseline, otherwise overwrite it.
                    if (this.originalTagInfoNV4.Exists(org => ((org.AllocationNo == tmpAllocationNo) && (org.TagName == tagName) && (org.TagComment == tagComment))))
                    {
                        // same with original one, remove it
                        tagInfoNV4.RemoveAt(currentIndex);
                    }
                    else
                    {
                        // update it
                        var tag = tagInfoNV4[currentIndex];
                        tag.AllocationNo = string.Copy(tmpAllocationNo);
                        tag.TagName = (tmpAllocationNo == tagName) ? string.Empty : string.Copy(tagName);
                        tag.TagComment = string.Copy(tagComment);
                        tagInfoNV4[currentIndex] = tag;
                    }
                }
            }
            else
            {
                // else, add it
                if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eMemoryInterface)
                {
                    // A new memory-interface record takes its tag name from the baseline entry
                    // with this address, or stays empty. The tagName argument is not used; only
                    // the comment comes from the caller.
                    TagInfoForNV4 tag;
                    int originIndex = this.originalTagInfoNV4.FindIndex(obj => obj.AllocationNo == tmpAllocationNo);
                    tag.AllocationNo = string.Copy(tmpAllocationNo);
                    if (originIndex != -1)
                    {
                        tag.TagName = string.Copy(this.originalTagInfoNV4[originIndex].TagName);
                    }
                    else
                    {
                        tag.TagName = string.Empty;
                    }
                    tag.TagComment = string.Copy(tagComment);
                    tagInfoNV4.Add(tag);
                }
                else if ((GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eProject)
                    || (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.eNXProject))
                {
                    TagInfoForNV4 tag;
                    tag.AllocationNo = string.Copy(tmpAllocationNo);
                    tag.TagName = (tmpAllocationNo == tagName) ? string.Empty : string.Copy(tagName);
                    tag.TagComment = string.Copy(tagComment);

                    // A new project record is added only if it differs from the baseline, after
                    // the tag-equals-address rule has emptied the tag.
                    if (!this.originalTagInfoNV4.Exists(org => ((org.AllocationNo == tag.AllocationNo) && (org.TagName == tag.TagName) && (org.TagComment == tag.TagComment))))
                    {
                        tagInfoNV4.Add(tag);
                    }
                }
            }
            // Also returned for other invoking applications, where no record is touched.
            return true;
        }

        public List<TagInfoForNV4> GetTagInfoForNV4()
        {
            // This is the live list, so changes made by the caller alter this table's records.
            return tagInfoNV4;
        }

        /// <summary>
        /// This method get ALL tags name from tag db.
        /// However there is explicit range definition for DR-R ,
        /// tag name of these memory cannot be made in NX2
        /// APPLICATION FUNCTION
        /// </summary>
        /// <returns>list of unusable tagname</returns>
        public List<string> GetExclusionTagNameForNV4()
        {
            // Collects the tag names given to internal DR addresses in the current PLC's ranges.
            // Addresses whose tag is just the address are left out.
            List<string> tagNameList = new List<string>();

            List<PLCRange> tagRangeList = ConfigurationManager.Instance.GetTagRangeForCurrentPLC();
            ushort startR = ushort.MaxValue;
            ushort endR = 0;
            // All DR ranges are merged into one span from the lowest start to the highest end. For
            // example, ranges 10–20 and 50–60 scan 10 through 60, and addresses in the gap are
            // kept only if IsValidAllocationNumber accepts them.
            foreach (PLCRange range in tagRangeList)
            {
                if (range.OperandType == EnumOperandTypes.eInternalDR)
                {
                    if (startR > (ushort)range.StartRange)
                    {
                        startR = (ushort)range.StartRange;
                    }
                    if (endR < (ushort)range.EndRange)
                    {
                        endR = (ushort)range.EndRange;
                    }
                }
            }
            // When no DR range exists, startR keeps its initial value and an empty list is
            // returned.
            if (startR != ushort.MaxValue)
            {
                for (ushort i = startR; i <= endR; i++)
                {
                    // "D2" pads to at least two digits: 5 becomes "05" and 123 stays "123".
                    string allocation = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.eInternalDR) + i.ToString("D2");
                    if (GlobalFunctions.IsValidAllocationNumber(allocation))
                    {
                        ISymbol sym = GetSymbolFromAllocationNumber(allocation);
                        if (sym != null)
                        {
                            string tagName = sym.GetTagName(true);
                            if (allocation != tagName)
                            {
                                tagNameList.Add(tagName);
                            }
                        }
                    }
                }
            }
            return tagNameList;
        }

        /// <summary>
        /// ClearOriginalTagInfoNV4
        /// </summary>
        public void ClearOriginalTagInfoNV4()
        {
            // Empties the baseline, so every record passed to SetTagInfoForNV4 afterwards is
            // compared against nothing.
            this.originalTagInfoNV4.Clear();
        }

        /// <summary>
        /// ClearTagInfoNV4
        /// </summary>
        public void ClearTagInfoNV4()
        {
            // Empties the pending differences but keeps the baseline.
            this.tagInfoNV4.Clear();
        }
        #region Module specific Symboltable Handling

        /// <summary>
        /// Select the language specific allocation number
        /// </summary>
        /// <param name="allocationNo"></param>
        /// <returns></returns>
        private string MakeLanguageSpecific(string allocationNo)
        {
            string result = allocationNo;
            // The result is whatever the global converter returns for the input.
            result = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNo);
            return result;
        }
        /// <summary>
        /// Select the language independent allocation number
        /// </summary>
        /// <param name="allocationNo"></param>
        /// <returns></returns>
        private string MakeLanguageIndependent(string allocationNo)
        {
            string result = allocationNo;
            // Uses the global converter; GetLanguageIndependentTagName also passes tag names
            // through it.
            result = GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(allocationNo);
            return result;
        }

        #endregion

        public IList<ISymbol> GetSymbolList(bool containsAllUserDefinedMacroSymbol = false)
        {
            // Returns a new list, so adding to or removing from it does not change the registry.
            List<ISymbol> returnValue = new List<ISymbol>(_registry.SymbolList);

            if (containsAllUserDefinedMacroSymbol)
            {
                // With the flag set, every macro's argument entries are appended as clones that
                // carry their own macro number.
                foreach (UserDefinedMacroSymbol item in userDefinedMacroSymbol)
                {
                    ISymbol sym = item.Clone();
                    sym.InternalMacroNo = item.internalMacroNo;
                    returnValue.Add(sym);
                }
            }
            else if (GlobalFunctions.IsUserDefineMacroNo(internalMacroNo)) //searchin in module first.
            {
                // Otherwise a macro table appends the stored entries of its current macro
                // themselves, not clones.
                var listItems = userDefinedMacroSymbol.FindAll(delegate(UserDefinedMacroSymbol item)
                { return item.internalMacroNo == internalMacroNo; });
                returnValue.AddRange(listItems);
            }
            return returnValue;
        }


        /// <summary>
        /// Internal, so CompareTo can reach another table's registry.
        /// </summary>
        internal SymbolRegistry Registry
        {
            get
            {
                return _registry;
            }
        }

    }
}
