using System;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.TagManager
{
    /// <summary>
    /// Summary of the Symbol class.
    /// </summary>
    public class Symbol : ISymbol
    {
        /// <summary>
        /// To store the PropertyChaned EventHandler and this variable act a reference for removal.        
        /// </summary>
        private event EventHandler<PropertyChangedEventArgs> symbolPropertyChanged;

        /// <summary>
        /// To know whether the given tag/alloc. number has been used atleast once in the program.
        /// </summary>
        private bool _isUsed;

        /// <summary>
        /// To store the ID of the symbol.
        /// </summary>
        private int _symbolID;

        /// <summary>
        /// The symbol ID.
        /// </summary>
        private static int nextSymbolID = 1;

        /// <summary>
        /// To know the no. of references made to this symbol.
        /// </summary>
        private int _symbolCount;

        /// <summary>
        /// To store the tag name value.
        /// </summary>
        private string _tagName = string.Empty;

        /// <summary>
        /// To store the tag name's hash key.
        /// </summary>
        private string _tagNameHashKey = string.Empty;

        /// <summary>
        /// To store the comment.
        /// </summary>
        private string _comment = string.Empty;

        /// <summary>
        /// To store the allocation number.
        /// </summary>
        private string _allocationNumber = string.Empty;

        /// <summary>
        /// To store the allocation number's hash key.
        /// </summary>
        private string _allocatioNumberHashKey = string.Empty;

        /// <summary>
        /// To store the category of the symbol.
        /// </summary>
        private SymbolCategory _category;

        /// <summary>
        /// The index of the symbol in the Symbol Table.
        /// </summary>
        private int internalMacroNo = -1;

        /// <summary>
        /// To store symbol type
        /// </summary>
        private EnumOperandFieldType _symbolType = EnumOperandFieldType.eDevice;

        private bool _isValidForCurrentPLC = true;

        /// <summary>
        /// The program that this tag is used in.
        /// </summary>
        private string programFileName = string.Empty;
        private string tagFileName = string.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        public Symbol()
        {
            // Every new symbol takes the next value of a static counter, so IDs are unique per
            // process until SetSymbolId overrides one. The increment is not synchronized, so
            // symbols built on two threads at once can share an ID.
            _symbolID = nextSymbolID++;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tagName">Tag Name.</param>
        /// <param name="comment">Comment.</param>
        /// <param name="allocationNumber">Allocation Number.</param>
        /// <param name="isUsed">true if it is used/otherwise false.</param>
        public Symbol(string tagName, string comment, string allocationNumber, bool isUsed, int argInternalMacroNo = -1)
            : this()
        {
            _tagName = tagName;
            _comment = comment ?? string.Empty;
            // The stored allocation number is the language-independent form. The tag name is
            // stored as given unless it equals the raw allocation number (see below).
            _allocationNumber = MakeLanguageIndependent(allocationNumber);
            _isUsed = isUsed;
            internalMacroNo = argInternalMacroNo;

            // There is an assummption here that, a tag name cannot be initialized without allocation number.
            // However the vice versa is possible.
            if (tagName.Equals(allocationNumber))
            {
                _tagName = _allocationNumber;
            }

            // A symbol created as used starts with a reference count of 1. Otherwise the count
            // stays 0.
            if (isUsed)
            {
                _symbolCount++;
            }

            // Must run after all fields are assigned, since both lookup keys are derived from the
            // stored independent values.
            SetHashKeys();
        }

        public ISymbol Clone()
        {
            // The clone gets a fresh ID from the constructor and loses the symbol-table index,
            // reference count, type, category, validity and file names. Only isUsed is carried,
            // turning into a count of 0 or 1.
            return new Symbol(_tagName, _comment, _allocationNumber, _isUsed, -1);
        }

        /// <summary>
        /// To get the symbol type.
        /// </summary>
        /// <returns>Symbol type.</returns>
        public EnumOperandFieldType GetSymbolType()
        {
            return _symbolType;
        }

        /// <summary>
        /// To set symbol type
        /// </summary>
        /// <param name="symbolType"></param>
        public void SetSymbolType(EnumOperandFieldType symbolType)
        {
            _symbolType = symbolType;
            // Setting the type also fixes the category. Any type other than a device makes the
            // symbol a Constant, and the registry files constants in a separate dictionary.
            _category = symbolType == EnumOperandFieldType.eDevice ? SymbolCategory.DeviceAddress : SymbolCategory.Constant;
        }

        /// <summary>
        /// To get the tag name.
        /// If the tag name is empty/not supplied then return allocation number.
        /// </summary>
        /// <param name="onlyTagname">true if request tagname.</param>
        /// <returns>Tag Name/Allocation Number.</returns>
        public string GetTagName(bool onlyTagname = false)
        {
            string tagName = string.Empty;

            // A tag name of only whitespace counts as absent, and the allocation key is returned
            // instead. With onlyTagname true an empty string comes back, which callers use to skip
            // unnamed symbols.
            if (!_tagName.Trim().Equals(string.Empty))
            {
                tagName = this._tagNameHashKey;
            }
            else if (!onlyTagname)
            {
                tagName = this._allocatioNumberHashKey;
            }

            return tagName;
        }

        /// <summary>
        /// To get the tag name.
        /// If the tag name is empty/not supplied then return allocation number.
        /// </summary>
        /// <returns>Tag Name/Allocation Number.</returns>
        public string GetLanguageIndependentTagName()
        {
            if (!_tagName.Trim().Equals(string.Empty))
            {
                return _tagName;
            }

            return _allocationNumber;
        }

        /// <summary>
        /// To set the tag name.
        /// </summary>
        /// <param name="tagName">Tag Name.</param>
        public void SetTagName(string tagName)
        {
            // The old key is captured before the fields change so the registry can rename its
            // dictionary entry from old to new. The event is raised only when the Change reports
            // itself valid.
            string tagNameHashKeyInEnglishLang = this.MakeLanguageIndependent(tagName);

            Change<string> change = new Change<string>();
            change.OldValue = _tagNameHashKey;

            this._tagName = tagNameHashKeyInEnglishLang;
            this._tagNameHashKey = MakeLanguageSpecific(tagName);

            change.NewValue = _tagNameHashKey;

            if (this.symbolPropertyChanged != null && change.IsValid)
            {
                this.symbolPropertyChanged(this, new PropertyChangedEventArgs(SymbolProperty.TagName, change));
            }
        }

        /// <summary>
        /// To get the comment.
        /// </summary>
        /// <returns>Comment.</returns>
        public string GetComment()
        {
            return _comment ?? string.Empty;
        }

        /// <summary>
        /// To set the tag name and the comments.
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="comment"></param>
        public void SetSymbol(string tagName, string comment)
        {
            Change<string> change = new Change<string>();
            change.OldValue = _tagNameHashKey;

            // Same ordering as SetTagName, but the comment is replaced without its own Comment
            // event; only a TagName change is announced.
            this._tagName = MakeLanguageIndependent(tagName);
            this._tagNameHashKey = MakeLanguageSpecific(tagName);
            this._comment = comment;

            change.NewValue = _tagNameHashKey;

            if (this.symbolPropertyChanged != null && change.IsValid)
            {
                this.symbolPropertyChanged(this, new PropertyChangedEventArgs(SymbolProperty.TagName, change));
            }
        }

        /// <summary>
        /// To set the comment.
        /// </summary>
        /// <param name="comment">Comment.</param>
        public void SetComment(string comment)
        {
            // Returning early on an equal value means no event is raised for a no-op change. A
            // null _comment would throw here, since SetSymbol stores the comment unchecked.
            if (_comment.Equals(comment))
            {
                return;
            }
            Change<string> change = new Change<string>(_comment, comment);
            this._comment = comment;

            if (this.symbolPropertyChanged != null && change.IsValid)
            {
                this.symbolPropertyChanged(this, new PropertyChangedEventArgs(SymbolProperty.Comment, change));
            }
        }

        /// <summary>
        /// To get the allocation number.
        /// </summary>
        /// <returns>Allocation Number.</returns>
        public string GetAllocationNumber()
        {
            return _allocatioNumberHashKey;
        }

        /// <summary>
        /// Return the allocation no. that doesnt have any language tags in it.
        /// As a result the key will always be in English Language.
        /// </summary>
        /// <returns>Allocation number.</returns>
        public string GetLanguageIndependentAllocationNumber()
        {
            return _allocationNumber;
        }

        /// <summary>
        /// To set the allocation number.
        /// </summary>
        /// <param name="allocationNumber">Allocation Number.</param>
        public void SetAllocationNumber(string allocationNumber)
        {

            Change<string> change = new Change<string>();
            change.OldValue = _allocatioNumberHashKey;

            // Only strings that pass validation are reformatted into the canonical
            // allocation-number format. Others are stored only language-normalized.
            if (GlobalFunctions.IsValidAllocationNumber(allocationNumber))
            {
                allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumber);
            }

            allocationNumber = MakeLanguageIndependent(allocationNumber);
            this._allocationNumber = allocationNumber;
            this._allocatioNumberHashKey = MakeLanguageSpecific(allocationNumber);

            change.NewValue = _allocatioNumberHashKey;

            if (change.IsValid && this.symbolPropertyChanged != null)
            {
                this.symbolPropertyChanged(this, new PropertyChangedEventArgs(SymbolProperty.AllocationNumber, change));
            }
        }

        /// <summary>
        /// To set the allocation number.
        /// </summary>
        /// <param name="allocationNumber">Allocation Number.</param>
        public void SetAllocationNumber(string allocationNumber, bool isValidationRequired)
        {
            if (isValidationRequired)
            {
                SetAllocationNumber(allocationNumber);
                return;
            }

            Change<string> change = new Change<string>();
            change.OldValue = _allocatioNumberHashKey;
            // This path skips validation and formatting; the key is derived straight from the
            // input. The event old and new values are what the registry uses to move its entry.
            change.NewValue = _allocatioNumberHashKey = MakeLanguageSpecific(allocationNumber);

            allocationNumber = MakeLanguageIndependent(allocationNumber);
            this._allocationNumber = allocationNumber;

            if (change.IsValid && this.symbolPropertyChanged != null)
            {
                this.symbolPropertyChanged(this, new PropertyChangedEventArgs(SymbolProperty.AllocationNumber, change));
            }
        }

        /// <summary>
        /// To set the allocation number.
        /// </summary>
        /// <param name="allocationNumber">Allocation Number.</param>
        public void SetAllocationNumber(string allocationNumber, bool isValidationRequired, bool updateSource)
        {
            // With updateSource false this falls back to the two-argument overload. Otherwise it
            // behaves like the unvalidated path, raising the same event.
            if (!updateSource)
            {
                SetAllocationNumber(allocationNumber, isValidationRequired);
                return;
            }

            Change<string> change = new Change<string>();
            change.OldValue = _allocatioNumberHashKey;
            change.NewValue = MakeLanguageSpecific(allocationNumber);

            allocationNumber = MakeLanguageIndependent(allocationNumber);
            this._allocationNumber = allocationNumber;
            _allocatioNumberHashKey = change.NewValue;

            if (this.symbolPropertyChanged != null && change.IsValid)
            {
                this.symbolPropertyChanged(this, new PropertyChangedEventArgs(SymbolProperty.AllocationNumber, change));
            }
        }

        /// <summary>
        /// To get whether this symbol is used atleast once.
        /// </summary>
        /// <returns>true if used previously/otherwise false.</returns>
        public bool GetIsUsed()
        {
            return _isUsed;
        }

        /// <summary>
        /// To set whether this symbol is used.
        /// </summary>
        /// <param name="isUsed">true if used/otherwise false.</param>
        public void SetIsUsed(bool isUsed)
        {
        }

        /// <summary>
        /// To increment/decrement the count.
        /// </summary>
        /// <param name="count">Increment/Decrement value.</param>
        public void SetUsedCount(int count)
        {
            this._symbolCount = count;
            // Used is derived from the count: a count of 0 or below marks the symbol unused.
            this._isUsed = this._symbolCount > 0;
        }

        /// <summary>
        /// To get the used count.
        /// </summary>
        /// <returns>Used count.</returns>
        public int GetUsedCount()
        {
            return this._symbolCount;
        }

        /// <summary>
        /// To set the symbol ID.
        /// </summary>
        /// <param name="symbolId">Symbol ID.</param>
        public void SetSymbolId(int symbolId)
        {
            this._symbolID = symbolId;
        }

        /// <summary>
        /// To get the symbol ID.
        /// </summary>
        /// <returns>Symbol ID.</returns>
        public int GetSymbolId()
        {
            return this._symbolID;
        }

        /// <summary>
        /// To get or set the symbol reference count.
        /// </summary>
        public int SymbolReferenceCount
        {
            get { return this._symbolCount; }
            // Unlike SetUsedCount, this setter leaves the used flag unchanged, so the two can
            // disagree.
            set { this._symbolCount = value; }
        }

        /// <summary>
        /// To notify symbol data changes.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs> SymbolDataChanged
        {
            // Subscribers attach to the private event, which the setters raise only after updating
            // the fields.
            add { this.symbolPropertyChanged += value; }
            remove { this.symbolPropertyChanged -= value; }
        }

        /// <summary>
        /// To get or set the category of the symbol.
        /// </summary>
        public SymbolCategory Category
        {
            get { return this._category; }
            set { _category = value; }
        }

        /// <summary>
        /// To check the validity of a symbol object.
        /// 
        /// NOTE: Validity checking was added for Surrogate tags.
        /// Surrogate tags are not supported in all PLC types. The tags defined 
        /// for a program may be corrupt and contain Surrogate tags. The tags defined
        /// internally within the program should be removed when opening and working 
        /// with a program against a PLC type where the tags are not supported.
        /// </summary>
        public bool IsValid
        {
            get { return _isValidForCurrentPLC; }
            set { _isValidForCurrentPLC = value; }
        }

        /// <summary>
        /// The program that this symbol is used in.
        /// </summary>
        public string ProgramFileName
        {
            get { return programFileName; }
            set { programFileName = value; }
        }

        /// <summary>
        /// The tag file that this symbol is used in.  Only used if using tag files.
        /// </summary>
        public string TagFileName
        {
            get { return tagFileName; }
            set { tagFileName = value; }
        }

        /// <summary>
        /// The index of the symbol in the Symbol Table in case the symbol belongs to the Symbol Table...
        /// </summary>
        public int InternalMacroNo
        {
            get { return internalMacroNo; }
            set { internalMacroNo = value; }
        }

        private string MakeLanguageSpecific(string allocationNo)
        {
            // Keys used for lookup are the language-specific form; the stored fields keep the
            // invariant form. Both conversions go culture first, then allocation-number notation.
            return GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(GlobalFunctions.ConvertToCultureSpecificString(allocationNo));
        }

        private string MakeLanguageIndependent(string allocationNo)
        {
            return GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(GlobalFunctions.ConvertToCultureInvariantString(allocationNo));
        }

        private void SetHashKeys()
        {
            _tagNameHashKey = MakeLanguageSpecific(_tagName);
            _allocatioNumberHashKey = MakeLanguageSpecific(_allocationNumber);
        }


    }
}
