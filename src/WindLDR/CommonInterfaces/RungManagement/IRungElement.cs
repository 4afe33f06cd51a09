/*
 * Declares the contract for a ladder rung element, used both by the ladder editor and by mnemonic
 * generation. The element carries its layout: whole-element start and end points, per-operand
 * points and an overall size. It holds its operands as OperandStruct values addressed by index,
 * plus editor state such as continuation numbers and the modified and printed flags. The same
 * object appends its mnemonic to an IMnemonicList, with an ISymbolTable in the longer overloads,
 * and exposes search, monitoring and communication-data views of its operands.
 */
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IRungElement
    {
        int MnemonicAddress {
            get;
            set;
        }

        /// <summary>
        /// Whole-element placement; GetStartPosition and GetEndPosition further down give
        /// per-operand points instead.
        /// </summary>
        Point StartPosition {
            get;
            set;
        }

        Point EndPosition {
            get;
            set;
        }

        /// <summary>
        /// Continuation numbers come as a next/previous pair, each read and written independently
        /// of the other.
        /// </summary>
        int NextContinuationNo {
            get;
            set;
        }

        int PrevContinuationNo {
            get;
            set;
        }

        bool IsModified {
            get;
            set;
        }

        bool CounterPush {
            get;
            set;
        }

        int MacroReadWrite {
            get;
            set;
        }

        int MacroStartingType {
            get;
            set;
        }

        EnumDataTypes DataType {
            get;
            set;
        }

        int RungCommentLineCount {
            get;
            set;
        }

        int RungMnemonicLineCount {
            get;
            set;
        }

        bool SimulationSupported { get; set; }

        int HelpID { get; }
        /// <summary>
        /// Answers per operand, so one element can mix operands edited in place with ones that need
        /// the edit dialog.
        /// </summary>
        bool CanEditWithoutEditDialog(int operandIndex);

        bool IsPrinted {
            get;
            set;
        }

        uint ID {
            get;
        }

        /// <summary>
        /// Typed from the global CommonInterfaces namespace, which is distinct from the
        /// WindLDR.CommonInterfaces namespaces used elsewhere in this interface.
        /// </summary>
        global::CommonInterfaces.IRungElementConfiguration RungElementConfiguration {
            get;
            set;
        }

        int GetCoilType();
        void SetCoilType(int coilType);

        string GetMnemonicSymbol();
        string GetDataTypeSymbol();
        string GetInstructionName();
        string GetSymbolName();

        /// <summary>
        /// HasRepeatFlag tells whether an operand has a repeat flag at all; GetRepeatFlag,
        /// SetRepeatFlag and GetRepeatCount are per operand, while SetRepeatCount takes only the
        /// count.
        /// </summary>
        bool HasRepeatFlag(int operandIndex);
        bool GetRepeatFlag(int operandIndex);
        void SetRepeatFlag(int operandIndex, bool newValue);
        int GetRepeatCount(int operandIndex);
        void SetRepeatCount(int repeatCount);

        string GetOperandPrompt(int operandIndex);

        /// <summary>
        /// this function is used to retrive the start position of the rung element
        /// </summary>
        /// <param name="operandNumber"></param>
        /// <returns></returns>
        Point GetStartPosition(int operandNumber);

        /// <summary>
        /// Sets the start position.
        /// </summary>
        /// <param name="newPosition">The new position.</param>
        void SetStartPosition(int operandNumber, Point newPosition);

        /// <summary>
        /// this function is used to retrive the end position of the rung element
        /// </summary>
        /// <param name="operandNumber"></param>
        /// <returns></returns>
        Point GetEndPosition(int operandNumber);

        /// <summary>
        /// this function is used to retrive the size occupied by the rung element
        /// </summary>
        /// <returns></returns>
        Size GetRungElementSize();

        int GetNoOfInputPositions();
        int GetNoOfOperands();

        /// <summary>
        /// Operands are read and written one at a time by number here, or all at once through
        /// GetOperandList and SetOperandList.
        /// </summary>
        OperandStruct GetOperand(int operandNumber);

        void SetOperand(int operandNumber, OperandStruct value);

        EnumOperandFieldType GetOperandFieldType(int operandIndex);
        EnumDataTypes GetOperandFieldDataType(int operandIndex);

        /// <summary>
        /// Gets operand list
        /// </summary>
        /// <returns></returns>
        List<OperandStruct> GetOperandList();

        /// <summary>
        /// Sets operand structure list.
        /// </summary>
        /// <param name="operandStructList"></param>
        void SetOperandList(List<OperandStruct> operandStructList);

        /// <summary>
        /// This method is used for setting the search indexes for operands
        /// </summary>
        /// <param name="addIndex"></param>
        void AddToIndexList(int addIndex);

        /// <summary>
        /// The index list filled by AddToIndexList and emptied by ClearIndexList can also be read
        /// or replaced as a whole.
        /// </summary>
        IIndexList GetIndexList();

        void SetIndexList(IIndexList indexList);

        /// <summary>
        /// this method clears the index list
        /// </summary>
        void ClearIndexList();

        bool OutputMustBeConnected();

        /// <summary>
        /// Both overloads return a bool and take the LOD instruction text; the longer one also
        /// takes a symbol table and a restoration value, the same parameters as AppendMnemonicEx.
        /// </summary>
        bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction);
        bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction, ISymbolTable symbolTable, int restoration);

        void SetOutputFlag(bool outputFlag);
        /// <summary>
        /// Argument-free yes/no queries about how the element stands relative to LOD, AND, RPR,
        /// output and timer instructions.
        /// </summary>
        bool IsStandAloneCoil();
        bool IsLODEquivalent();
        bool IsLODNot();
        bool IsANDable();
        bool ShouldPlaceNextToRPR();
        bool MustNotFollowLOD();
        bool IsOutputEquivalent();
        bool IsTimerEquivalent();

        /// <summary>
        /// The LSU, LSD, RSU and RSD indicators each have an argument-free setter and a bool
        /// getter; an LS/RS indicator is also read, written and cleared as an int.
        /// </summary>
        int ClearLSRSIndicator();
        void SetLSUIndicator();
        bool GetLSUIndicator();
        void SetLSDIndicator();
        bool GetLSDIndicator();
        void SetRSUIndicator();
        bool GetRSUIndicator();
        void SetRSDIndicator();
        bool GetRSDIndicator();
        int GetLSRSIndicator();
        void SetLSRSIndicator(int LSRSIndicator);

        bool ReformElement();

        void SetRPRInfo(bool isRPRFixed, int RPRColumnNo, bool canShowContinuousRung);

        /// <summary>
        /// Both take an operand index and an allocation number string; one returns a byte, the
        /// other an int.
        /// </summary>
        byte GetMonitorType(int operandIndex, string allocationNumber);
        int GetRawMonitorType(int operandIndex, string allocationNumber);
        /// <summary>
        /// Communication data is an indexed string container: read one item or the whole array,
        /// count items, resize, overwrite one item or destroy the contents.
        /// </summary>
        string GetCommunicationData(int index);
        string[] GetCommunicationData();
        int GetCommunicationDataItemsInContainer();
        void DestroyCommunicationDataContents();
        void SetCommunicationData(int index, string newValue);
        void SetCommunicationDataSize(int length);
        bool AppendMnemonicEx(IMnemonicList mnemonicList, string LODInstruction, ISymbolTable symbolTable, int restoration);
        /// <summary>
        /// These overloads and their counterparts below differ only in an explicit
        /// communicationData array passed by the caller.
        /// </summary>
        EnumDataTypes GetDataTypeOfEachOperand(int operandIndex);
        int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable);

        /// <summary>
        /// This method is used by find and replace dialog for indentifying the location of the search string and also to replace
        /// </summary>
        /// <returns></returns>
        ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable);
        string DisplaySearchResult(ISymbolTable symbolTable);

        EnumDataTypes GetDataTypeOfEachOperand(int operandIndex, string[] communicationData);
        int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable, string[] communicationData);
        /// <summary>
        /// Hit tests a point, returning one operand, or a list for single-column instructions with
        /// several operands.
        /// </summary>
        OperandStruct GetSelectedOperand(Point givenPoint);
        List<OperandStruct> GetSelectedOperandForSingleColumnMultiOperandInstruction(Point givenPoint);
        bool IsOperandEditable(int operandIndex);

        /// <summary>
        /// Whole-element and single-operand forms; both take a symbol table, a validation switch
        /// and the ladder.
        /// </summary>
        void IncrementDecrementOperands(int incrementValue, ISymbolTable symbolTable, bool validateInstruction, ILadder ladder);
        void IncrementDecrementOperands(int operandIndex, int incrementValue, ISymbolTable symbolTable, bool validateInstruction, ILadder ladder);
        Point GetOperandPosition(int operandIndex);
        int GetCursorType();
        void SetAllocNumberToSymbolTable(ISymbolTable symbolTable, string allocationNumber, OperandStruct operandStruct, int operandIndex);
        /// <summary>
        /// Current values are uint per operand, with one length reported for the whole element.
        /// </summary>
        uint GetCurrentValue(int operandIndex);
        void SetCurrentValue(int operandIndex, uint value);
        int GetCurrentValueLength();
    }
}
