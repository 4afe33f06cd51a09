using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;

using CommonInterfaces;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// Per-controller-model contract for code generation, code-file layout, checks and model
    /// queries.
    /// </summary>
    public interface IPlc
    {
        /// <summary>
        /// Calculates the Rung Comment size
        /// </summary>
        /// <param name="a_Rung ">Rung</param>
        /// <returns>Size is bytes</returns>
        long GetRungCommentCodeSize(IRung a_Rung);
        ISymbolTable SymbolTable { get; set; }
        void ConvertMnemonicToMachineCode(IMnemonicList a_MnemonicList);
        long GetCodeFileSizeInBytes(int a_iCurrentProgramSize);
        /// <summary>
        /// Writes the size into codeFileBuffer in place; the ref allows the buffer to be replaced
        /// if it must grow.
        /// </summary>
        void SetCodeFileSizeInBytes(long fileSize, ref byte[] codeFileBuffer);
        EnumPLCTypes GetPLCType();
        int GetFunctionAreaSettingsSize();
        IFunctionAreaSettings GetFunctionAreaSettings();
        void SetFunctionAreaSettings(IFunctionAreaSettings a_IFunctionAreaSettings);
        void SetFunctionAreaSettings(byte[] functionAreaSettings);
        /// <summary>
        /// Set CPU ERR if FunctionAreaSettings are unusable. Currently, it insipects following two conditions:
        /// + PDT-PLC size is larger than CPU-RAM size, 
        /// + PDT-PLC is set to M0-M399 but CPU-RAM is not enough space, but in this case, 
        ///   function is valid. However instruction might cause error due to out of memory.
        /// </summary>
        void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable symbolTable);
        long GetMonitorNumber(string operand);
        int GetInstructionIDFromMnemonic(IMnemonic mnemonic);
        ushort GetLastOperandNumberForKeepClear(EnumOperandTypes operandType);
        bool IsFc5aBook();
        bool IsFc5aBrick();
        bool IsFC6ABrick();
        bool IsFC6ABrickCutDown();
        bool IsFC6ABook();
        bool IsFC6BBook();
        bool IsFc6a();
        bool IsHGxG_V();
        bool IsFc4a();
        bool IsFc3a();
        /// <summary>
        /// Returns the display name for a numeric PLC type code.
        /// </summary>
        string GetPlcTypeName(int yype);
        bool IsOpenNet();
        bool IsFT1A();
        bool IsFT1AController();
        bool IsFT1ADisplay();
        bool IsFc5a();
        bool IsMicroSmart();
        bool IsMicroSmartOrFT1A();
        int GetCoilTypeFromMnemonicCommand(string command);

        // IF function block selected the size should be increased to allocate sufficient memory for function block Timer,Counter and Label info
        int GetTimerInformationSize();

        int GetCounterInformationSize();
        int GetLabelAdressInformationSize();

        int GetOtherFBsInformationSize();
        int GetCheckSumSize();

        List<byte> TimerInformationData { get; set; }

        List<byte> CounterInformationData { get; set; }

        List<byte> LabelInformationData { get; set; }

        List<byte> SumCheckData { get; set; }

        /// <summary>
        /// Both code-file buffers receive the check code; call only after all content is written,
        /// because any later change invalidates it.
        /// </summary>
        void SetCrccOrSumcheckCode(ref byte[] codeFile1, ref byte[] codeFile2, long codeFileSizeInByte);
        /// <summary>
        /// Header CRC is set separately from the body check code, so run it last.
        /// </summary>
        void SetHeaderCrcCheckCode(byte[] codeFile1, byte[] codeFile2);

        /// <summary>
        /// Needs the final code-file size, so call after the program size is fixed.
        /// </summary>
        void SetLabelAddressTable(ILadder ladder, long codefileSize);

        /// <summary>
        /// Gets or sets the restore macro.
        /// </summary>
        /// <value>The restore macro.</value>
        int RestoreMacro { get; set; }

        long GetMaximumCodeFileSizeInByte();

        int GetCommentDownloadJumpCodeSize();

        int GetMaximumSizeForCommentDownload();

        void GetJumpCodesForCommentDownload(ArrayList binaryCodes);

        long GetTotalCodeSize(long userProgramSize);
        bool IsPlcSystemVersionValid(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage);
        bool IsFirmwareSupportedByThisWindLDR(IProgramEditor programEditor);
        int CheckProtectionMode(IProgramEditor programEditor);
        bool IsKeyMatrixSupported();
        /// <summary>
        /// The CRC covers startAddress through endAddress across the two buffers; a wrong range
        /// gives a value that does not match the controller.
        /// </summary>
        uint CalculateCRCC(uint startAddress, uint endAddress, ref byte[] codeFile1, ref byte[] codeFile2);
        void MachineCodeToMnemonics(byte[] machineCode, ILadder ladder, ISymbolTable symboltable);
        /// <summary>
        /// Same as MachineCodeToMnemonics but writes the result into the given user-defined macro
        /// rather than the main ladder.
        /// </summary>
        void MachineCodeToMnemonicsForUserDefineMacro(byte[] machineCode, ILadder ladder, ISymbolTable symboltable,IUserDefineMacro userDefineMacro );
        bool ChangePlcTypeCode(ILadder ladder, ref byte[] codeFile1);

        byte[] ProgramHeader { get; set; }

        /// <summary>
        /// converts the instruction to modbus FC inst
        /// </summary>
        /// <param name="program">The program.</param>
        /// <returns>success or failure</returns>
        bool ConvertModbusMasterInstruction(IProgramEditor program);

        /// <summary>
        /// Returns the converted element, and strMessage explains why conversion changed or failed.
        /// </summary>
        IRungElement ConvertInstruction(IRungElement rungElement, ref string strMessage, ISymbolTable symbolTable, EnumPLCTypes oldPLCType);

        /// <summary>
        /// Gets the maximum possible number of instructions of a given type that may exist in a program
        /// </summary>
        /// <param name="coilType">Type of the coil.</param>
        /// <returns>the maximum possible number of instructions of a given type</returns>
        int GetInstructionMaximumNumber(int coilType);

        /// <summary>
        /// Validates the TXD, RXD.
        /// </summary>
        /// <param name="programName">Name of the program.</param>
        /// <param name="programID">The program ID.</param>
        /// <param name="rungElement">The rung element.</param>
        /// <param name="rungIndex">Index of the rung.</param>
        /// <param name="symbolTable">The symbol table.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns></returns>
        bool ValidateCommunicationOperand(string programName, int programID, IRungElement rungElement, int rungIndex, ISymbolTable symbolTable, ref string errorMessage);

        /// <summary>
        /// Validates the TXD/RXD.
        /// </summary>
        /// <param name="coilType">Type of the coil.</param>
        /// <param name="communicationData">The communication data.</param>
        /// <returns></returns>
        string ValidateTXDRXD(int coilType, string communicationData);

        /// <summary>
        /// Gets the EX data from code file and updates the ladder.
        /// </summary>
        /// <param name="ladder">The ladder.</param>
        /// <param name="machineCode">The code file.</param>
        void GetExDataFromCodeFile(ILadder ladder, byte[] machineCode);

        int GetNumberOfOperandTypesForBatchMonitor(EnumPLCTypes plcType);

        int GetNumberOfOperandTypesForCommentEditor(EnumPLCTypes plcType);

        EnumOperandTypes GetOperandTypeForCommentEditor(EnumPLCTypes plcType, int operandIndex);

        EnumOperandTypes GetOperandTypeForBatchMonitor(EnumPLCTypes plcType, int operandIndex);

        /// <summary>
        /// Unlike GetOperandTypeForBatchMonitor, operandIndex is read relative to the currently
        /// selected list.
        /// </summary>
        EnumOperandTypes GetOperandTypeForBatchMonitorWithCurrentSelectedIndex(EnumPLCTypes plcType, int operandIndex);

        bool CanOnlineEdit(ref string errorMessage);

        /// <summary>
        /// Compares the local code file with the status read from the controller to decide whether
        /// an online edit may go ahead.
        /// </summary>
        OnlineEditErrorCode IsCrcSumEqualToConnectedPLC(byte[] codefile, byte[] plcStatus);

        bool CheckForUnsupportedInstructions(int coilType);

        /// <summary>
        /// Both out arrays are set; the return value reports whether extraction succeeded.
        /// </summary>
        bool GetCRCandSumCheck(byte[] codeFileData, out byte[] CRC, out byte[] sumCheck);

        /// <summary>
        /// Subroutine info is needed because subroutines follow the main program, so the end
        /// address depends on them.
        /// </summary>
        int GetProgramEndAddress(IMnemonicList mnemonicList, SortedList<int, string> subroutineInfoList);

        /// <summary>
        /// check mail ,fill back mail settings uses syems and fill back io state
        /// <remarks>client use mail send,server use mail read,if no need to send mail,befhavior as server</remarks>
        /// <remarks>server and client can be both selected</remarks>
        /// </summary>
        /// <param name="ladder"></param>
        void CheckEmailSettings(ILadder ladder);
        

        /// <summary>
        /// Check Recipe settings, if D10000 enaled,set Rec device to logic area
        /// </summary>
        /// <param name="ladder"></param>
        void CheckRecipeSettings(ILadder ladder, ISymbolTable symbolTable);

        /// <summary>
        /// Reads the system version from code-file content, while the method below maps a single
        /// version byte.
        /// </summary>
        int GetPLCSystemVersion(byte[] codefile);
        int GetSystemVersionFromCODVersionCode(byte versionCode);

        EnumOperandTypes[] GetOperandTypeForOperandDataEdit();

        void ClearWeekYearCount();

        string GetInstructionName(ushort spCode, byte inst1, byte inst2);

        bool CompareInstruction(byte[] machineCode, ushort spCode, byte inst1, byte inst2);

        /// <summary>
        /// Next free SOT number, kept on the PLC so numbering stays sequential across a conversion
        /// or code generation.
        /// </summary>
        int NextSotNumber { get; set; }

        bool IsD10000Enabled();
        /// <summary>
        /// Check if Enable Ex Data Register is set in PIC
        /// </summary>
        /// <returns></returns>
        bool IsExDataRegisterSettings();

        /// <summary>
        /// Gets or sets the protection password.
        /// </summary>
        /// <value>The protection password.</value>
        string ProtectionPassword { get; set; }

        void ClearTimerCounterInformation();

        int CircuitTableSize { get; set; }
    }
}
