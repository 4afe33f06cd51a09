using System;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.TagManager
{
    /// <summary>
    /// One tag, joining an allocation number, a tag name and a comment, and raising
    /// SymbolDataChanged when its data changes.
    /// </summary>
    public interface ISymbol
    {
        event EventHandler<PropertyChangedEventArgs> SymbolDataChanged;

        SymbolCategory Category { get; set; }

        /// <summary>
        /// Counts how many places refer to this symbol.
        /// </summary>
        int SymbolReferenceCount { get; set; }

        bool IsValid { get; set; }

        int InternalMacroNo { get; set; }

        string ProgramFileName { get; set; }

        string TagFileName { get; set; }

        /// <summary>
        /// This method is used to get the symbols Tag name
        /// </summary>
        /// <returns></returns>
        string GetTagName(bool onlyTagname=false);

        /// <summary>
        /// This method is used to set the symbols tag name to the given value
        /// </summary>
        /// <param name="newValue"></param>
        void SetTagName(string newValue);

        /// <summary>
        /// This method is used to get the symbols Comment
        /// </summary>
        /// <returns></returns>
        string GetComment();

        /// <summary>
        /// This method is used to set the symbols comment to the given value
        /// </summary>
        /// <param name="newValue"></param>
        void SetComment(string newValue);

        /// <summary>
        /// This method is used to set the symbols tag name and comment to the given values
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="comment"></param>
        void SetSymbol(string tagName, string comment);

        /// <summary>
        /// This method is used to get the symbols allocated number
        /// </summary>
        /// <returns></returns>
        string GetAllocationNumber();

        /// <summary>
        /// This method is used to set the symbols allocation number to the given value
        /// </summary>
        /// <param name="newValue"></param>
        void SetAllocationNumber(string newValue);

        /// <summary>
        /// This method is used to set the symbols allocation number to the given value
        /// </summary>
        /// <param name="newValue"></param>
        void SetAllocationNumber(string newValue, bool isValidationRequired);

        /// <summary>
        /// Sets the allocation number.
        /// </summary>
        /// <param name="allocationNumber">The value.</param>
        void SetAllocationNumber(string allocationNumber, bool isValidationRequired, bool updateSource);

        /// <summary>
        /// This method is used to get the isUsed flag, which gives the information wether this symbol is used by the any rung element, or not used by the any rung element
        /// </summary>
        /// <returns></returns>
        bool GetIsUsed();

        /// <summary>
        /// This method is used to set this symbol is used by the any rung element
        /// </summary>
        void SetIsUsed(bool a_bNewValue);

        /// <summary>
        /// this method is used to setthe unique symbolId for each symbol while serialization or deserialization 
        /// </summary>
        /// <param name="symbolId"></param>
        void SetSymbolId(int symbolId);

        /// <summary>
        /// this method returns the symbol id
        /// </summary>
        /// <returns></returns>
        int GetSymbolId();

        /// <summary>
        /// Returns the Symbol type, tagname can be any user given name and different from the alloc. number.This function retuns the type of the tagname.
        /// </summary>
        /// <returns></returns>
        EnumOperandFieldType GetSymbolType();

        /// <summary>
        /// sets the symbol type.
        /// </summary>
        /// <param name="symbolType"></param>
        void SetSymbolType(EnumOperandFieldType symbolType);

        /// <summary>
        /// Sets the used count of the tagName.
        /// </summary>
        void SetUsedCount(int count);

        /// <summary>
        /// Gets the used count of the current TagName.
        /// </summary>
        /// <returns></returns>
        int GetUsedCount();

        /// <summary>
        /// This method is used to get the allocation number in its language independent form.
        /// </summary>
        /// <returns></returns>
        string GetLanguageIndependentAllocationNumber();

        /// <summary>
        /// This method is used to get the tag name in its language independent form.
        /// </summary>
        /// <returns></returns>
        string GetLanguageIndependentTagName();

        /// <summary>
        /// Returns a copy that is separate from this symbol.
        /// </summary>
        ISymbol Clone();
    }
}
