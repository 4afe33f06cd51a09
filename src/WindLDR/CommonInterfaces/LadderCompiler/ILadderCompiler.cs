/*
 * Declares the contracts for turning a ladder program into lists of mnemonic instructions and
 * back. ILadderCompiler converts in both directions against an ILadder and an ISymbolTable,
 * returns a Boolean result, and sends status text through a delegate that callers can set. Each
 * converted instruction is an IMnemonic that carries its command text, operand, layout location
 * and machine-code bytes. IMnemonicList keeps those instructions in order and supports inserting,
 * removing ranges and totalling the machine-code size. IIndexList is a small collection of integer
 * indexes with membership checks and cloning.
 */
using System;

namespace WindLDR.CommonInterfaces.LadderCompiler
{
    public interface IIndexList
	{
        // Methods
        void AddIndex(int addIndex);
        int GetIndexCount();
        int GetIndex(int indexNumber);
        bool HasMember(int index);
        void ClearIndexList();
        /// <summary>
        /// Returns an IIndexList rather than object, so callers get a typed copy without casting.
        /// </summary>
        IIndexList Clone();
        // End of Methods
    }

	/// <summary>
	/// Takes the message text to show; ILadderCompiler exposes one instance of this delegate as a
	/// read/write property.
	/// </summary>
	public delegate void delegateUpdateStatusBar(String message);

	public interface ILadderCompiler
	{
        // Delegates
        delegateUpdateStatusBar DelegateUpdateStatusBar
        {
            get;
            set;
        }

        // Properties
        Boolean IsConvertWithComment { get; set; }

        // Methods
        Boolean ConvertLadderToMnemonics(WindLDR.CommonInterfaces.RungManagement.ILadder a_Ladder,
                                         WindLDR.CommonInterfaces.TagManager.ISymbolTable a_SymbolTable,
                                         Boolean shouldCompileNumberInstructions);

        /// <summary>
        /// Runs the opposite way to ConvertLadderToMnemonics and takes no flag for number
        /// instructions.
        /// </summary>
        Boolean ConvertMnemonicToLadder(WindLDR.CommonInterfaces.RungManagement.ILadder ladder,
                                        WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable);
        // End of Methods
    }

    public interface IMnemonic
    {
        // Properties
        String MnemonicCommand { get; set; }
        String Operand { get; set; }
        Int32 ArgNoOfUserDefinedMacro { get; set; }
        String ArgNoOfUmacroRealDevice { get; set; }
        System.Drawing.Point Location { get; set; }
        Int16 MachineCodeBytes { get; set; }
        Byte RepeatChar { get; set; }
        Boolean IsMnemonicVisible { get; set; }
        WindLDR.Globals.Enums.EnumOperandSettingDataType OperandSettingDataType { get; set; }
        Byte[] SpecialCharacterBytes { get; set; }
        /// <summary>
        /// Can only be read through this interface, whereas SpecialCharacterBytes can also be set.
        /// </summary>
        Boolean IsSpecialCharacter { get; }

        // Methods
        Byte[] GetMachineCode();
        /// <summary>
        /// One overload returns the whole machine-code array and this one returns a single byte by
        /// index; SetMachineCode writes one byte by position.
        /// </summary>
        Byte GetMachineCode(Int32 a_iIndex);
        void SetMachineCode(Int32 a_iByteNumber, Byte a_byValue);
        String GetMnemonicString(WindLDR.CommonInterfaces.TagManager.ISymbolTable a_SymbolTable);
        String GetMnemonicString(WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager,
                                 Int32 programID,
                                 Boolean isEnableMonitorOrSimulation);
        String GetMnemonicStringWithAllocationNumber(WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable,
                                                     Boolean isEnableMonitorOrSimulation = false);
        WindLDR.Globals.Enums.EnumDataTypes GetDataType();
        String GetRegisterData(Int32 index);
        void SetRegisterData(String data);
        void SetRegisterData(Int32 index, String data);
        Int32 GetRegisterDataCount();
        /// <summary>
        /// Returns object, unlike IIndexList.Clone, so callers must cast the result back to
        /// IMnemonic.
        /// </summary>
        Object Clone();
        void SetDefaultMachineCodeBytes(Int16 value);
        Int16 GetDefaultMachineCodeBytes();
        // End of Methods
    }

    public interface IMnemonicList
    {
        // Methods
        void AddMnemonic(IMnemonic mnemonic);
        void AddMnemonic(WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement, String LODInstruction);
        void AddMnemonic(String LODInstruction);
        Int32 GetMnemonicCount();
        IMnemonic GetMnemonic(Int32 index);
        /// <summary>
        /// Returned as Int64, which is wider than the Int16 MachineCodeBytes held by each mnemonic.
        /// </summary>
        Int64 GetTotalBytesOfMachineCode();
        void ClearMnemonicList();
        void AddMnemonic(WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement,
                         String LODInstruction,
                         WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable,
                         Int32 restoration);
        /// <summary>
        /// Removes count consecutive entries starting at index; together with InsertMnemonic it
        /// lets callers splice the list.
        /// </summary>
        void RemoveMnemonicAtRange(Int32 index, Int32 count);
        void InsertMnemonic(Int32 insertIndex, IMnemonic insertMnemonic);
        // End of Methods
    }
}
