using System.Collections.Generic;
using WindLDR.Globals.Enums;
using TCE.ICore.Interfaces;

namespace WindLDR.CommonInterfaces.TagManager
{
    /// <summary>
    /// Exposes methods to Get/Set Tag and KV SymbolFile Information.
    /// </summary>
    public interface ISymbolTable
    {
        /// <summary>
        /// SymbolTable ID
        /// </summary>
        int SymbolTableID { get; set; }
        /// <summary>
        /// KV Symbol File
        /// </summary>
        List<byte> SymbolFile { get; set; }
        /// <summary>
        /// Gets or Sets internal Macro Number Attribute
        /// </summary>
        int InternalMacroNo { get; set; }

        /// <summary>
        /// Checks to see if the symbol already exists
        /// </summary>
        /// <param name="searchString">This is the symbol to search for.  
        /// It can either be in tag name or allocation number.</param>
        /// <returns>The symbol that was found or null if not found</returns>
        ISymbol Find(string searchString);

        /// <summary>
        /// Gets the symbol object from the Tag name.
        /// </summary>
        /// <param name="tagName">tag name of the symbol</param>
        /// <returns>Symbol object</returns>
        ISymbol GetSymbolFromTagName(string tagName);

        /// <summary>
        /// Add a symbol to the symbol list.
        /// </summary>
        /// <param name="symbol">ISymbol object to be added.</param>
        void Add(ISymbol symbol);

        /// <summary>
        /// This method checks and adds a new symbol if the symbol does not exists.
        /// </summary>
        /// <param name="newAllocationNumber">New allocation no</param>
        /// <returns>Tag name </returns>
        string CheckAndAdd(string newAllocationNumber);
        /// <summary>
        /// Adds new symbol
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="comment"></param>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        ISymbol Add(string tagName, string comment, string allocationNumber);

        /// <summary>
        /// Adds a range of symbols (tags) to the symbolstable.
        /// </summary>
        /// <param name="symbols">A collection of symbols to be added to the symbols table</param>
        void AddRange(IList<ISymbol> symbols);

        /// <summary>
        /// Gets the tag comment from tag name.
        /// </summary>
        /// <param name="tagName">Tag name</param>
        /// <returns>Tag comment </returns>
        string GetComment(string tagName);

        /// <summary>
        /// Gets the tag comment from allocation number.
        /// </summary>
        /// <param name="allocationNumber">Allocation number</param>
        /// <returns>Tag comment</returns>
        string GetCommentUsingAllocationNumber(string allocationNumber);
        /// <summary>
        /// Sets tag comment with the tag name
        /// </summary>
        /// <param name="tagName">Tag name</param>
        /// <param name="comment">Tag comment</param>
        void SetComment(string tagName, string comment);
        /// <summary>
        /// Deletes the symbols from tag name.
        /// </summary>
        /// <param name="tagName">Tag name</param>
        void Delete(string tagName);
        /// <summary>
        /// Gets the allocation number for the tag name.
        /// </summary>
        /// <param name="tagName">Tag name</param>
        /// <returns>Allocation number</returns>
        string GetAllocationNumber(string tagName);
        /// <summary>
        /// Gets the tag name from allocation number.
        /// </summary>
        /// <param name="allocationNumber">Allocation number</param>
        /// <returns>Tag name</returns>
        string GetTagName(string allocationNumber);
        /// <summary>
        /// Gets whether the symbol last used.
        /// </summary>
        /// <param name="tagName">Tag name</param>
        /// <returns>true, if the tag is used, otherwise false</returns>
        bool GetIsUsed(string tagName);
        /// <summary>
        /// Sets the symbol's used
        /// </summary>
        /// <param name="tagName">Tag name</param>
        /// <param name="isUsed">flag for used or not</param>
        void SetIsUsed(string tagName, bool isUsed);

        /// <summary>
        /// Gets the symbol object from the tag name (or) from allocation number.
        /// </summary>
        /// <param name="tagOrAllocationNumber">Tag name (or) allocation number</param>
        /// <returns>Symbol object</returns>
        ISymbol GetSymbol(string tagOrAllocationNumber);

        /// <summary>
        /// Gets the symbol object from the allocation number.
        /// </summary>
        /// <param name="allocationNumber">Allocation number of the symbol</param>
        /// <returns>Symbol object</returns>
        ISymbol GetSymbolFromAllocationNumber(string allocationNumber);
        /// <summary>
        /// Changes the tag name with the tag name
        /// </summary>
        /// <param name="tagName">Tag name</param>
        /// <param name="allocationNumber">Allocation number</param>
        void ChangeTagName(string tagName, string allocationNumber);
        /// <summary>
        /// Changes  the tag name and tag comment for the symbol with allocation number
        /// </summary>
        /// <param name="allocationNumber">Allocation number</param>
        /// <param name="tagName">Tag name</param>
        /// <param name="comment">Tag comment</param>
        void ChangeTagNameAndComment(string allocationNumber, string tagName, string comment);

        /// <summary>
        /// Compares the symboltable to other symboltable to verify the symbolfiles are equal or not
        /// </summary>
        /// <param name="otherSymbolTable">Symbol table which needs to compared with this symboltable</param>
        /// <returns>True, if the symboltables are same otherwise false </returns>
        bool CompareTo(ISymbolTable otherSymbolTable);

        /// <summary>
        /// Verify the symboltable contains a symbol for the given tag name or for the allocation number.
        /// </summary>
        /// <param name="tagNameOrAllocationNumber">Tag name or allocation number</param>
        /// <param name="operandFieldType">Macro Operand Field Type</param>
        /// <param name="isTagValue">Flag used to identify whether it is tag name or allocation number</param>
        /// <returns>Symbol if exists else null</returns>
        ISymbol Find(string tagNameOrAllocationNumber, EnumOperandFieldType operandFieldType, bool isTagValue);
        /// <summary>
        /// Get symbol from tag based on operand field type.
        /// </summary>
        /// <param name="tagName">Tag Name</param>
        /// <param name="operandFieldType">User Defined Macro operand field type</param>
        /// <returns>Symbol for the given tag name.</returns>
        ISymbol GetSymbolFromTagName(string tagName, EnumOperandFieldType operandFieldType);

        /// <summary>
        /// Copy This Reference Table Document to Given ReferenceTable Document.
        /// </summary>
        /// <param name="symbolTable">Symbol Document to which all the values of the present document has to be copied.</param>
        /// <returns>Returns True for success else False.</returns>
        bool CopyTo(ISymbolTable symbolTable);

        /// <summary>
        /// Add the device references as symbols in the symbol table doc.
        /// </summary>
        /// <param name="device">IDevice_CrossREF</param>
        void Add(IDevice_CrossREF device);

        /// <summary>
        /// Add the symbol in the symbol table doc.
        /// </summary>
        /// <param name="newSymbol">ISymbol</param>
        /// <param name="isValidationRequired">bool</param>
        void Add(ISymbol newSymbol, bool isValidationRequired);
        /// <summary>
        /// Event that occurs when tag is added.
        /// </summary>
        event System.EventHandler<SymbolEventArgs> SymbolDataAdded;
        /// <summary>
        /// Event that occurs when unallocated tag deleted.
        /// </summary>
        event System.EventHandler<SymbolEventArgs> UnallocatedTagDeleted;
        /// <summary>
        /// Event that occurs when tag update happens in SymbolTable.
        /// </summary>
        event System.EventHandler<PropertyChangedEventArgs> SymbolDataUpdated;

        /// <summary>
        /// Calls the SetTagNameEvents to which Tag Name Highlight Module will subscribe for checking the existence of
        /// tag names that need to be highlighted in editors.
        /// </summary>
        /// <param name="tagNameList">List of Tag Names that needs to be checked for existence.</param>
        void CallSetTagNameCheckList(List<string> tagNameList);
        /// <summary>
        /// Raised by CallSetTagNameCheckList with the list it was given; subscribers check which of
        /// those tag names exist so editors can highlight them.
        /// </summary>
        event System.EventHandler<List<string>> SetTagNameCheckList;
        /// <summary>
        /// Re-checks the stored allocation numbers against the currently selected PLC, so call it
        /// after the PLC selection changes.
        /// </summary>
        void UpdateInvalidAllocationNumbersForCurrentPLC();
        /// <summary>
        /// Get all symbol list
        /// </summary>
        /// <returns></returns>
        IList<ISymbol> GetSymbolList(bool containsAllUserDefinedMacroSymbol = false);

        /// <summary>
        /// Returns the tag name form of the given operand that does not depend on the display
        /// language.
        /// </summary>
        string GetLanguageIndependentTagName(string operand);

        /// <summary>
        /// Returns the symbols ordered by allocation number rather than in insertion order.
        /// </summary>
        IList<ISymbol> GetSortedSymbolsOnAllocationNo();
        /// <summary>
        /// Loads the NV4 tag info list that the other NV4 members read and update.
        /// </summary>
        void InitalizeTagInfoForNV4(List<TagInfoForNV4> taginfo);
        /// <summary>
        /// Records tag name, allocation number and comment for one NV4 tag; the bool result reports
        /// whether the entry was accepted.
        /// </summary>
        bool SetTagInfoForNV4(string tagName, string allocationNo, string tagComment);
        /// <summary>
        /// Returns the current NV4 tag info entries.
        /// </summary>
        List<TagInfoForNV4> GetTagInfoForNV4();
        /// <summary>
        /// Returns the tag names to be left out of NV4 handling.
        /// </summary>
        List<string> GetExclusionTagNameForNV4();
        /// <summary>
        /// Clears the original NV4 tag info, kept apart from the working list cleared by
        /// ClearTagInfoNV4.
        /// </summary>
        void ClearOriginalTagInfoNV4();
        /// <summary>
        /// Clears the working NV4 tag info list.
        /// </summary>
        void ClearTagInfoNV4();
    }

    /// <summary>
    /// Exposes methods to Add/Update/Delete SymbolTables
    /// </summary>
    public interface ITagProvider
    {
        /// <summary>
        /// Adds a SymbolTable to the TagProvider
        /// </summary>
        /// <param name="symbolTable">SymbolTable to be added</param>
        void AddSymbolTable(ISymbolTable symbolTable);

        /// <summary>
        /// Gets a SymbolTable from the TagProvider
        /// </summary>
        /// <param name="symbolTableID">ID of the SymbolTable</param>
        /// <returns></returns>
        ISymbolTable GetSymbolTable(int symbolTableID);

        /// <summary>
        /// Adds a Symbol to the SymbolTable with given SymbolTableID
        /// </summary>
        /// <param name="symbolTableID">SymbolTableID</param>
        /// <param name="symbol">Symbol to be added</param>
        void AddSymbol(int symbolTableID, ISymbol symbol);

        /// <summary>
        /// Adds a Symbol to the SymbolTable from input arguments
        /// </summary>
        /// <param name="symbolTableID">SymbolTableID</param>
        /// <param name="tagName">Tag Name</param>
        /// <param name="comment">Tag Comment</param>
        /// <param name="allocationNumber">Allocation Number</param>
        /// <param name="isUsed">Is this symbol used</param>
        /// <param name="sortType">Sort Type of the symbol</param>
        /// <param name="operandFieldType">Operand field type for the symbol</param>
        /// <returns></returns>
        int AddNewSymbol(int symbolTableID, string tagName, string comment, string allocationNumber, bool isUsed, byte sortType, EnumOperandFieldType operandFieldType);


        /// <summary>
        /// Adds a new symbol if tag name doesn't exist in the SymbolTable.
        /// When the tag name exist in the table, it updated with the new given allocation number
        /// </summary>
        /// <param name="symbolTableID">SymbolTableID</param>
        /// <param name="tagName">Tag Name</param>
        /// <param name="comment">Tag Comment</param>
        /// <param name="allocationNumber">Allocation Number</param>
        /// <param name="isUsed">Is this symbol used</param>
        /// <param name="operandFieldType">Operand field type for the symbol</param>
        /// <returns>new if a tag is added, existing if tag exist in the symboltable</returns>
        int AddNewOrUpdateSymbol(int symbolTableID, string tagName, string comment, string allocationNumber, bool isUsed, EnumOperandFieldType operandFieldType);



        /// <summary>
        /// Clears all the Tag Name and Comment in the SymbolTable from its ID
        /// </summary>
        /// <param name="symbolTableID">SymbolTableID</param>
        /// <returns>true, if success otherwise false</returns>
        bool ClearSymbolTagNameandComment(int symbolTableID);

        /// <summary>
        /// Deletes SymbolTable using given ID
        /// </summary>
        /// <param name="symbolTableID">SymbolTableID</param>
        void DeleteSymbolTable(int symbolTableID);

        /// <summary>
        /// Method used to delete UserDefinedMacroSymbolTable when user defined macro is getting deleted.
        /// </summary>
        /// <param name="internalMacroNo">Internal Macro No of User Defined Macro.</param>
        void DeleteSybmolTableForUserDefinedMacro(int internalMacroNo);

        /// <summary>
        /// This method is used to set whether relative row count of gridview should be updated or not.
        /// When this property set to false, then RowEnter event of grid will update the absolute opertaor positions 
        /// with the same relative operator positions(without change because of assignment color changes)
        /// </summary>
        /// <param name="value">True: when relative position to be updated with row enter event
        /// False: when relative position is not meant to be updated with row enter event.</param>
        void SetTCEGridViewCurrentCellUpdate(bool value);

        /// <summary>
        /// This method is used to get whether relative row count of gridview should be updated or not.
        /// When this property set to false, then RowEnter event of grid will update the absolute opertaor positions 
        /// with the same relative operator positions(without change because of assignment color changes)
        /// </summary>
        /// <returns>True: when relative position to be updated with row enter event
        /// False: when relative position is not meant to be updated with row enter event.</returns>
        bool GetTCEGridViewCurrentCellUpdate();

        /// <summary>
        /// This event will be raised when Tag Manager is changing the current cell
        /// </summary>
        event System.EventHandler<TagEventArgs> ChangeCurrentCell;

        /// <summary>
        /// This method is used to call change current event for tag manager.
        /// </summary>
        /// <param name="args">Tag Event</param>
        void CallChangeCurrentCell(TagEventArgs args);
    }

    /// <summary>
    /// Tag Validator method to validate user and system defined tags.
    /// </summary>
    public interface ITagValidator
    {
        /// <summary>
        /// Validation of tag name format.
        /// </summary>
        /// <param name="tagName">tag name</param>
        /// <returns>valid / invalid operand</returns>
        bool ValidateTagName(string tagName);
        
        /// <summary>
        /// Performs the validation on the allocation numbers against the selected PLC.
        /// </summary>
        /// <param name="PLCName">PLC name.</param>
        /// <param name="allocationNumber">Allocation Number.</param>
        /// <returns>
        /// 0: Success
        /// 1: Invalid Allocation Number
        /// 2: Allocation number is out of range.
        /// </returns>
        int ValidateAllocationNumberByPLCRange(string PLCName, ref string allocationNumber);

        /// <summary>
        /// To check the data type range.
        /// </summary>
        /// <param name="allocationNumber">Allocation number.</param>
        /// <param name="dataType">Data types.</param>
        /// <param name="repeat">No of repetetion in instruction.</param>
        /// <returns>valid / invalid operand</returns>
        bool OperandRangeCheck(string allocationNumber, EnumDataTypes dataType,  uint repeat);
        
        /// <summary>
        /// To check Data Types range when editing Decoded Operand Data/Missing Operand Data.
        /// </summary>
        /// <param name="allocationNumber">tag name or allocation number</param>
        /// <param name="dataType">Data type which modified for the operand</param>
        /// <param name="repeat">Repeat Count</param>
        /// <param name="operandType">OperandType Ex:Input,Output....</param>
        /// <returns>True/false based on validation.</returns>
        bool OperandRangeCheckForOperandDataEdit(string allocationNumber, EnumDataTypes dataType, uint repeat,EnumOperandTypes operandType);

        /// <summary>
        /// To check the allocation number is out of range or not.
        /// </summary>
        /// <param name="allocationNumber">allocation number.</param>
        /// <param name="instructionID">Instruction ID.</param>
        /// <param name="operandNumber">Operand number.</param>
        /// <param name="dataType">data types.</param>
        /// <returns>
        /// 0: success
        /// 1: Invalid Allocation Number
        /// 2: Invalid Operand Type.
        /// 3: Invalid Data Type.
        /// 4: Invalid Repetition Count.
        /// 5: Invalid Tag Length.
        /// 6: Allocation number out of range.
        /// </returns>
        int ValidateInstructionAllocationNumber(string allocationNumber, string instructionID, string operandNumber, EnumDataTypes dataType);

        /// <summary>
        /// To check whether the operand type is exact operand type of device existed in associated plc
        /// </summary>
        /// <param name="exactOperandType">exact operand type</param>
        /// <param name="enumOperandTypes"></param>
        /// <param name="allocationNumber"></param>
        /// <returns>true if valid, otherwise false</returns>
        bool ValidateAllocationNumber(EnumOperandTypes exactOperandType, EnumOperandTypes enumOperandTypes, int allocationNumber);
        /// <summary>
        /// Get the corresponding PlC tag range for operand type.
        /// </summary>
        /// <param name="operandType">operand type.</param>
        /// <param name="min">starting range</param>
        /// <param name="max">end range.</param>
        void GetPLCTagRange(EnumOperandTypes operandType, ref List<int> min, ref List<int> max);
        /// <summary>
        /// Checks whether a instruction supports such a type of datatype.
        /// </summary>
        /// <param name="instructionID">instruction id</param>
        /// <param name="instructionDataType">Datatype field of instruction</param>
        /// <param name="operandType">Operand type</param>
        /// <param name="operandID">operand id</param>
        /// <returns>0 success
        /// 1: Invalid Allocation Number
        /// 2: Invalid Tag Length.
        /// 3: Invalid Operand Type.
        /// 4: Invalid Data Type.
        /// 5: Invalid Repetition Count.
        /// 6: Out of range
        /// </returns>
        int IsDeviceTypeValidForInstruction(string instructionID, EnumDataTypes instructionDataType, EnumOperandTypes operandType, string operandID);

        /// <summary>
        /// Method used to get the dependent operand list.
        /// </summary>
        /// <param name="instructionID">Instruction Id</param>
        /// <param name="operandNumber">Operand Number</param>
        /// <param name="dataType">Data Type</param>
        /// <returns>Allocation Numbers</returns>
        List<int> GetDependentOperandList(string instructionID, string operandNumber, EnumDataTypes dataType);

        /// <summary>
        /// This method is used to clear the static tag range list in TagValidator. This can be helpful where we need to clear the range data
        /// when we update Decode Operand Data.
        /// </summary>
        void ClearStaticTagRangeList();
    }
    /// <summary>
    /// Value type that carries one NV4 tag entry between the symbol table and its callers; as a
    /// struct it is copied on assignment, so changes to a copy do not reach the stored list.
    /// </summary>
    public struct TagInfoForNV4
    {
        /// <summary>
        /// Allocation number as text, in the same string form used by the symbol table methods.
        /// </summary>
        public string AllocationNo;
        public string TagName;
        public string TagComment;

    }
}
