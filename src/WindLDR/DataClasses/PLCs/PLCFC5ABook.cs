/*
 * Reads a downloaded program back into ladder mnemonics, turns mnemonics into machine code, and
 * fills the code file header with hardware code, offsets, sizes, a CRC and 16 sum bytes.
 * MachineCodeToMnemonics steps through the bytes. Each time it calls SubroutineMarkerToMnemonic or
 * MachineCodeLineToMnemonics. The latter gets a jump code from GetInstructionType, looks up its
 * InstructionInfo row in m_lstInstructionsInfo and hands the bytes to a
 * MacToMnemonicFormatFunctions helper or an inline case. Encoding runs the other way:
 * ConvertMnemonicToMachineCode calls ProcessOperand, which hands each instruction to
 * codeGeneratorFC5A or to a generator of another type. The constructor must fill
 * m_lstInstructionsInfo and codeGeneratorFC5A first, and MachineCodeToMnemonics sets m_SymbolTable
 * before any operand is named. The rest checks system versions, converts instructions taken over
 * from other PLC types and maps operand indexes for the comment editor and batch monitor.
 */
namespace WindLDR.DataClasses.PLCs
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using WindLDR.CommonClasses;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.LadderCompiler;
    using WindLDR.CommonInterfaces.MessageHandler;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.ConfigurationManagement;
    using WindLDR.DataClasses.Instructions.MacroInstructions;
    using WindLDR.DataClasses.Online;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.PLCTypeDependentFunctionalities;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;
    using WindLDR.TagManager;

    using IProgramEditor = global::CommonInterfaces.IProgramEditor;

    /// <summary>
    /// Book and brick types share this class. For a brick type, IsFc5aBrick() makes
    /// SetCodeFileSizeInBytes and SetCrccOrSumcheckCode return at once, because that code file has
    /// no header to fill.
    /// </summary>
    public class PLCFC5ABook : PLC
    {
        #region Class Data Members - Private.

        /// <summary>
        /// Class Data Member - Since this class means the base class for FC5A-32/16R1C1/16P1C1/16M1C1, FC5A-D32/D16R1C1/D16S1K1 and FC5A-D12K1E/D12S1/(D12S1E),
        /// the following constant values are necessary.
        /// </summary>
        private const int SP_CNTGE_D = 0x15;

        /// <summary>
        /// Class Data Member - tag validator instance.
        /// </summary>
        private TagValidator tagValidate;

        #region FC5A Code File Header

        /// <summary>
        /// Class Data Member - code file header common to FC5A-32/16R1C1/16P1C1/16M1C and FC5A-D32/D16R1C1/D16S1K1 and FC5A-D12K1E/D12S1/(D12S1E).
        /// </summary>
        private const int CODE_HEADER_SIZE = 0x30;

        /// <summary>
        /// Class Data Member - code file header common to FC5A-32/16R1C1/16P1C1/16M1C and FC5A-D32/D16R1C1/D16S1K1.
        /// </summary>
        private const int CODE_ADR_PROG_SUM = 0x9;

        /// <summary>
        /// Class Data Member - code file header common to FC5A-32/16R1C1/16P1C1/16M1C and FC5A-D32/D16R1C1/D16S1K1.
        /// </summary>
        private const int CODE_ADR_PROG_CRC = 0x7;

        /// <summary>
        /// Class Data Member - code file header common to FC5A-32/16R1C1/16P1C1/16M1C and FC5A-D32/D16R1C1/D16S1K1.
        /// </summary>
        private const int CODE_ADR_FUN_START_OFFSET = 0x2;

        /// <summary>
        /// Class Data Member - code file header common to FC5A-32/16R1C1/16P1C1/16M1C and FC5A-D32/D16R1C1/D16S1K1.
        /// </summary>
        private const int CODE_ADR_PROG_START_OFFSET = 0x4;

        /// <summary>
        /// Class Data Member - code file header common to FC5A-32/16R1C1/16P1C1/16M1C and FC5A-D32/D16R1C1/D16S1K1.
        /// </summary>
        private const int CODE_ADR_PROG_SIZE = 0x19;

        /// <summary>
        /// Class Data Member - code file header common to FC5A-32/16R1C1/16P1C1/16M1C and FC5A-D32/D16R1C1/D16S1K1.
        /// </summary>
        private const int CODE_ADR_HARDWARE_CODE = 0;

        /// <summary>
        /// Class Data Member - code file header common to FC5A-32/16R1C1/16P1C1/16M1C and FC5A-D32/D16R1C1/D16S1K1.
        /// </summary>
        private const int CODE_ADR_FW_VERSION = 0x1;

        /// <summary>
        /// Class Data Member - hardware code of FC5A-D16R.
        /// </summary>
        private const int HW_FC5A_D16R = 14;

        /// <summary>
        /// Class Data Member - hardware code of FC5A-D32.
        /// </summary>
        private const int HW_FC5A_D32 = 12;

        /// <summary>
        /// Class Data Member - hardware code of FC5A-D12.
        /// </summary>
        private const int HW_FC5A_D12 = 10;

        /// <summary>
        /// Class Data Member - code file header for FC5A-D12K1E/D12S1/D12S1E
        /// </summary>
        private const int CODE_ADR_EXDR_START_OFFSET = 0x001C;

        /// <summary>
        /// Class Data Member - code file header for FC5A-32/16R1C1/16P1C1/16M1C, FC5A-D32/D16R1C1/D16S1K1 and FC5A-D12K1E/D12S1/(D12S1E).
        /// </summary>
        private const int FC5A_BOOK_SUPPORTED_FW_VER_CODE = 0x0B;

        #endregion FC5A Code File Header.

        /// <summary>
        /// Class Data Member - coil IDs of the basic instructions and their instruction codes.
        /// </summary>
        private InstructionCodes[] insCodes = {
            new InstructionCodes(0xF0, (int)EnumInstructionJumpCode.LODD),
            new InstructionCodes(0xE0, (int)EnumInstructionJumpCode.ANDD),
            new InstructionCodes(0xD0, (int)EnumInstructionJumpCode.ORD),
            new InstructionCodes(0xC0, (int)EnumInstructionJumpCode.GPD),
            new InstructionCodes(0xB0, (int)EnumInstructionJumpCode.GPDNOT),
            new InstructionCodes(0xA0, (int)EnumInstructionJumpCode.CJ),

            new InstructionCodes(0x90, (int)EnumInstructionJumpCode.LOD),
            new InstructionCodes(0x80, (int)EnumInstructionJumpCode.AND),
            new InstructionCodes(0x70, (int)EnumInstructionJumpCode.OR),
            new InstructionCodes(0x60, (int)EnumInstructionJumpCode.LODNOT),
            new InstructionCodes(0x50, (int)EnumInstructionJumpCode.SETL),
            new InstructionCodes(0x40, (int)EnumInstructionJumpCode.STPL),

            new InstructionCodes(0x3F, (int)EnumInstructionJumpCode.ANB),
            new InstructionCodes(0x3E, (int)EnumInstructionJumpCode.ORB),
            new InstructionCodes(0x3D, (int)EnumInstructionJumpCode.MPS),
            new InstructionCodes(0x3C, (int)EnumInstructionJumpCode.MRD),
            new InstructionCodes(0x3B, (int)EnumInstructionJumpCode.MPP),
            new InstructionCodes(0x05, (int)EnumInstructionJumpCode.OUT),
            new InstructionCodes(0x04, (int)EnumInstructionJumpCode.OUTNOT),

            new InstructionCodes(0x39, (int)EnumInstructionJumpCode.ANDNOT),
            new InstructionCodes(0x38, (int)EnumInstructionJumpCode.ORNOT),

            new InstructionCodes(0x1C, (int)EnumInstructionJumpCode.TMS),
            new InstructionCodes(0x1D, (int)EnumInstructionJumpCode.TML),
            new InstructionCodes(0x1E, (int)EnumInstructionJumpCode.TIM),
            new InstructionCodes(0x1F, (int)EnumInstructionJumpCode.TMH),
            new InstructionCodes(0x1B, (int)EnumInstructionJumpCode.CNT),
            new InstructionCodes(0x1A, (int)EnumInstructionJumpCode.CDP),
            new InstructionCodes(0x19, (int)EnumInstructionJumpCode.CUD),

            new InstructionCodes(0x16, (int)EnumInstructionJumpCode.CC),
            new InstructionCodes(0x12, (int)EnumInstructionJumpCode.CC),
            new InstructionCodes(0x15, (int)EnumInstructionJumpCode.CCD),
            new InstructionCodes(0x11, (int)EnumInstructionJumpCode.CCD),
            new InstructionCodes(0x18, (int)EnumInstructionJumpCode.TC),
            new InstructionCodes(0x14, (int)EnumInstructionJumpCode.TC),
            new InstructionCodes(0x17, (int)EnumInstructionJumpCode.TCD),
            new InstructionCodes(0x13, (int)EnumInstructionJumpCode.TCD),

            new InstructionCodes(0x23, (int)EnumInstructionJumpCode.DC),
            new InstructionCodes(0x22, (int)EnumInstructionJumpCode.DC),
            new InstructionCodes(0x21, (int)EnumInstructionJumpCode.DCD),
            new InstructionCodes(0x20, (int)EnumInstructionJumpCode.DCD),

            new InstructionCodes(0x03, (int)EnumInstructionJumpCode.SFR),
            new InstructionCodes(0x02, (int)EnumInstructionJumpCode.SFRNOT),

            new InstructionCodes(0x01, (int)EnumInstructionJumpCode.NOT)
        };

        /// <summary>
        /// Class Data Member - resource manager for the messages.
        /// </summary>
        private XMLResourceManager resourceManager = XMLResourceManager.Default;

        #endregion

        #region C'Tor & D'Tor
        /// <summary>
        /// Constructor
        /// </summary>
        public PLCFC5ABook(EnumPLCTypes a_PLCType)
            : base(a_PLCType)
        {
            // Only the FC5A types (book and brick) load the instruction list and create the FC5A code generator.
            // For any other type, m_lstInstructionsInfo and codeGeneratorFC5A stay as the base
            // class leaves them, so decoding and encoding depend on that state.
            if ((a_PLCType == EnumPLCTypes.FC5A_D16R)
                || (a_PLCType == EnumPLCTypes.FC5A_D32)
                || (a_PLCType == EnumPLCTypes.FC5A_D12)
                || (a_PLCType == EnumPLCTypes.FC5A_C10R2)
                || (a_PLCType == EnumPLCTypes.FC5A_C16R2)
                || (a_PLCType == EnumPLCTypes.FC5A_C24R2))
            {
                // The instruction rows come from the configuration singleton. GetInstructionType
                // and the three GetInstructionInformation lookups below all scan this one list, so
                // its content decides which byte patterns can be decoded at all.
                ConfigurationManager l_ConfigurationManager = ConfigurationManager.Instance;

                // A failed XML load is reported through a new MessageHandler with codes 1 and 1007
                // and is not rethrown. The constructor still finishes and creates the generator,
                // but m_lstInstructionsInfo then keeps whatever the base class left in it.
                try
                {
                    m_lstInstructionsInfo = l_ConfigurationManager.GetInstructionInfoList();
                }
                catch (WindLDR.CommonExceptions.XmlLoadException expn)
                {
                    //Handle the XmlLoadException here.
                    IMessageHandler msgHandler = new WindLDR.MessageHandler.MessageHandler();
                    msgHandler.ErrorHandler(1, 1007, expn);
                }

                // Every encode path in ProcessOperand and GetMnemonicOperand goes through this
                // generator; the FC5A book models use the base encoding.
                codeGeneratorFC5A = new BinaryCodeGenerator(new BinaryCodeGeneratorBase());
            }
        }

        #endregion

        #region IPLC Members

        /// <summary>
        /// Generates the mneomonics table for the machine code
        /// </summary>
        /// <param name="machineCode"></param>
        /// <param name="ladder"></param>
        /// <param name="symboltable"></param>
        public override void MachineCodeToMnemonics(Byte[] machineCode, ILadder ladder, ISymbolTable symboltable)
        {
            // By default the whole array is decoded. The check below may shorten this to the start
            // of an extra data register block, so those register bytes are not read as
            // instructions.
            uint l_CodeSize = (uint)machineCode.Length;

            // The symbol table is stored in a field so that every helper called through
            // MachineCodeLineToMnemonics and SetCommentToLadder registers operand names in the
            // same table. It must be set before the loop starts.
            m_SymbolTable = symboltable;
            tagValidate = TagValidator.Instance;

            //Offset for extra data resister settings in FC5A-D12
            uint l_ExDROffset = (this.programHeader != null) ? GetOffsetOfExDataRegisterSetting() : 0;
            // Only a loaded header with a non-zero three-byte offset at 0x1C can point to an extra
            // data register block. Without a header the offset is taken as 0 and the block is
            // ignored.
            if ((this.programHeader != null) && (l_ExDROffset != 0))
            {
                // The header offset counts from the start of the full code file, but machineCode
                // begins at the program. The header, timer block, counter block and function area
                // are therefore subtracted. Example: a book type with a 192-byte function area and
                // an offset of 1280 gives 1280 − (48 + 512 + 512 + 192) = 16.
                l_ExDROffset -= (ushort)(CODE_HEADER_SIZE +
                    this.GetTimerInformationSize() + this.GetCounterInformationSize() + this.GetFunctionAreaSettingsSize());
                // The block counts only if it lies inside the array and its first byte, the range
                // flag byte read by GetExDataFromCodeFile, is non-zero. Otherwise nothing usable
                // is there.
                if ((l_ExDROffset < machineCode.Length) && (machineCode[l_ExDROffset] != 0))
                {
                    // Decoding then stops at the block, so the register values that follow are
                    // never taken for instructions.
                    l_CodeSize = l_ExDROffset;
                }
                else
                {
                    // The three offset bytes are cleared in the header itself. Later calls to
                    // GetOffsetOfExDataRegisterSetting then return 0, and resetting l_ExDROffset
                    // skips GetExDataFromCodeFile at the end.
                    this.programHeader[CODE_ADR_EXDR_START_OFFSET] = 0;
                    this.programHeader[CODE_ADR_EXDR_START_OFFSET + 1] = 0;
                    this.programHeader[CODE_ADR_EXDR_START_OFFSET + 2] = 0;
                    l_ExDROffset = 0;
                }
            }

            // Decoded mnemonics go straight into the ladder's own list, so earlier contents of
            // that list stay in front of them.
            IMnemonicList l_MnemonicList = ladder.MnemonicList;
            // l_ProgramAddress is the byte position stored in each mnemonic's Point, and l_ICount
            // is the read position. Handlers move both by the same amount, and many cases read
            // machineCode[programAddress + 5] as if the two were equal.
            int l_ProgramAddress = 0;
            int l_ICount = 0;

            // The loop has no step clause: each pass moves l_ICount through the ref arguments of
            // the calls inside it.
            for (; l_ICount < l_CodeSize; )
            {
                // The position before the pass is kept so that a pass that consumed nothing can
                // end the loop below.
                int l_PreviousCount = l_ICount;
                // A subroutine's LABEL and LRET, as the download writes them after the main program.
                if (SubroutineMarkerToMnemonic(l_MnemonicList, ref l_ProgramAddress, ref l_ICount, machineCode))
                {
                    continue;
                }
                // This returns null for the end code 0xFFFF, for a comment or symbol block, and
                // for a jump code with no handler. A comment block has still moved l_ICount, so
                // decoding goes on after it.
                IMnemonicList l_MachineList = MachineCodeLineToMnemonics(ref l_ProgramAddress,
                    ref l_ICount, machineCode, ladder);

                if (l_MachineList != null)
                {
                    // The instruction's mnemonics are appended in the order the handler produced
                    // them: the instruction first, then its operand mnemonics.
                    for (int l_Index = 0; l_Index < l_MachineList.GetMnemonicCount(); l_Index++)
                        l_MnemonicList.AddMnemonic(l_MachineList.GetMnemonic(l_Index));
                    l_MachineList = null;
                }

                // Nothing was consumed (end marker or unknown code), so decoding stops here.
                if (l_ICount == l_PreviousCount)
                    break;
            }
            RemoveClosingEnd(l_MnemonicList);

            // l_ExDROffset is still non-zero only if the block check passed. GetExDataFromCodeFile
            // then reads the block from the same rebased offset.
            if (l_ExDROffset != 0)
            {
                GetExDataFromCodeFile(ladder, machineCode);
            }
        }

        /// <summary>
        /// Generates one Line of mnemonics
        /// </summary>
        /// <param name="programAddress"></param>
        /// <param name="index"></param>
        /// <param name="machineCode"></param>
        /// <returns></returns>
        private IMnemonicList MachineCodeLineToMnemonics(ref int programAddress, ref int index, Byte[] machineCode,
            ILadder ladder)
        {
            // One variable is reused for each mnemonic an inline case builds. Each new Mnemonic is
            // added to the list before the variable is overwritten.
            IMnemonic l_Mnemonic = null;
            // This receives the operand byte count reported by GetMnemonicOperand and by the
            // inline cases. It starts at 0 for every instruction, so the sizes of earlier
            // instructions never add in.
            int l_MacroMachineCodeSize = 0;
            // GetInstructionType looks only at the bytes at index. The returned id decides which
            // case below handles the instruction.
            ushort l_InsType = this.GetInstructionType(machineCode, index);

            //If the returned instruction is 0xFFFF, it means, we reached the END of the Machine Code.
            if (l_InsType == 0xFFFF)
            {
                // The index is left where it was, so the caller's progress check sees no advance
                // and decoding ends.
                return null;
            }
            else if (l_InsType == 0xFFFE)
            {
                // GetInstructionType returns 0xFFFE only for a 0x21 block that has a non-zero
                // length and a non-zero double word at bytes 4 to 7. SetCommentToLadder moves
                // index past the block, and programAddress follows so the two stay equal.
                this.SetCommentToLadder(machineCode, ref index, ladder);
                programAddress = index;
                return null;
            }

            //Get the instruction information from the instructions list member.
            InstructionInfo instructionInfo = this.GetInstructionInformation(l_InsType);
            // With no row for the id, the index stays put and the caller stops decoding at this
            // instruction.
            if (instructionInfo == null)
            {
                //Unknown instruction jump code.
                return null;
            }

            // A fresh list for this one instruction. Cases that find no matching row return it
            // empty, without moving index, and that also ends the caller's loop.
            IMnemonicList l_MnemonicList = new MnemonicList();

            // Most groups pass the bytes to a MacToMnemonicFormatFunctions helper. The helper adds
            // the mnemonics and moves programAddress and index by ref. The inline cases below do
            // the same work here.
            switch ((EnumInstructionJumpCode)instructionInfo.OperatorID)
            {
                // The trailing numbers in these case comments are the jump code values of the enum
                // members.
                case EnumInstructionJumpCode.LOD:				// 1003					
                case EnumInstructionJumpCode.AND:				// 1004					
                case EnumInstructionJumpCode.OR:				// 1007	
                case EnumInstructionJumpCode.LODNOT:			// 1008	
                case EnumInstructionJumpCode.LODD:				// 1038	
                case EnumInstructionJumpCode.ANDD:				// 1039	
                case EnumInstructionJumpCode.ORD:				// 1040	
                case EnumInstructionJumpCode.GPD:				// 1041	
                case EnumInstructionJumpCode.GPDNOT:			// 1042	
                case EnumInstructionJumpCode.CJ:				// 1043	
                    // Unlike the group below, the load group also passes the symbol table and the
                    // macro size counter, so its helper can register operand names and report
                    // operand bytes.
                    MacToMnemonicFormatFunctions.LoadGroupImp(l_MnemonicList, instructionInfo, m_SymbolTable, ref programAddress,
                        ref l_MacroMachineCodeSize, ref index, machineCode, this);
                    break;

                case EnumInstructionJumpCode.ANDNOT:			// 1005	
                case EnumInstructionJumpCode.ORNOT:				// 1006	
                case EnumInstructionJumpCode.OUT:				// 1009	
                case EnumInstructionJumpCode.OUTNOT:			// 1010
                case EnumInstructionJumpCode.SETL:				// 1012				
                case EnumInstructionJumpCode.STPL:				// 1013	
                case EnumInstructionJumpCode.NOT:				// 1014
                case EnumInstructionJumpCode.ANB:				// 1044	
                case EnumInstructionJumpCode.ORB:				// 1045	
                case EnumInstructionJumpCode.MPS:				// 1046	
                case EnumInstructionJumpCode.MRD:				// 1047	
                case EnumInstructionJumpCode.MPP:				// 1048	
                case EnumInstructionJumpCode.SETDT:				// 1051	
                case EnumInstructionJumpCode.PTSHF:				// 1133	
                case EnumInstructionJumpCode.CVUD:              // 1315
                    // This helper is given no symbol table, unlike the load and SFR helpers around
                    // it.
                    MacToMnemonicFormatFunctions.AndLoadGroupImp(l_MnemonicList, instructionInfo, ref programAddress,
                        ref index, machineCode, this);
                    break;

                case EnumInstructionJumpCode.SFR:				// 1024				
                case EnumInstructionJumpCode.SFRNOT:			// 1025	
                    // SFR and SFRNOT have a helper of their own, separate from the other coil
                    // instructions.
                    MacToMnemonicFormatFunctions.SFRGroupImp(l_MnemonicList, instructionInfo, m_SymbolTable, ref programAddress,
                       ref index, machineCode, this);
                    break;

                case EnumInstructionJumpCode.TIM:				// 1019			
                case EnumInstructionJumpCode.TML:				// 1020			
                case EnumInstructionJumpCode.TMS:               // 1021				
                case EnumInstructionJumpCode.TMH:				// 1022				
                case EnumInstructionJumpCode.CNT:				// 1023				
                case EnumInstructionJumpCode.CDP:				// 1033				
                case EnumInstructionJumpCode.CUD:				// 1034				
                case EnumInstructionJumpCode.TMR_10MS:			// 1320	
                case EnumInstructionJumpCode.TMR_100MS:			// 1321	
                case EnumInstructionJumpCode.TMR_1S:			// 1322	
                case EnumInstructionJumpCode.TMR_01S:			// 1323	
                case EnumInstructionJumpCode.TMR_SUPER_LONG:	// 1324	
                case EnumInstructionJumpCode.TMRA_LONG:			// 1325	
                case EnumInstructionJumpCode.TMRA_BCD:			// 1326	
                    {
                        String CharacterRing;
                        EnumOperandTypes l_EnumOperandType;
                        Byte[] subOperandBlock;
                        ushort l_InstructionId = instructionInfo.OperatorID;
                        // Counters and the three long timer forms are named with the counter
                        // letter and take their presets from CounterInformationData.
                        // GetInstructionType turns CNT, CDP and CUD coils into TMR_SUPER_LONG,
                        // TMRA_LONG and TMRA_BCD when their flag byte is 1, which is why those
                        // three share this branch.
                        if ((l_InstructionId == (ushort)EnumInstructionJumpCode.CNT) ||
                            (l_InstructionId == (ushort)EnumInstructionJumpCode.CDP) ||
                            (l_InstructionId == (ushort)EnumInstructionJumpCode.CUD) ||
                            (l_InstructionId == (ushort)EnumInstructionJumpCode.TMR_SUPER_LONG) ||
                            (l_InstructionId == (ushort)EnumInstructionJumpCode.TMRA_LONG) ||
                            (l_InstructionId == (ushort)EnumInstructionJumpCode.TMRA_BCD))
                        {
                            CharacterRing = resourceManager.GetMLString("IDS_COUNTER_CHAR_C");
                            l_EnumOperandType = EnumOperandTypes.Counter;
                            subOperandBlock = CounterInformationData.ToArray();
                        }
                        else
                        {
                            CharacterRing = resourceManager.GetMLString("IDS_TimerCharacter");
                            l_EnumOperandType = EnumOperandTypes.Timer;
                            subOperandBlock = TimerInformationData.ToArray();
                        }

                        // The timer or counter number is the word made from bytes 4 and 5 of the
                        // instruction. It names the coil and also indexes the information block
                        // for the preset.
                        int allocNo = GlobalFunctions.MakeWord(
                            machineCode[index + 4], machineCode[index + 5]);
                        // The letter and number are joined and put into allocation number format.
                        // CheckAndAdd then returns the name under which the operand is kept in the
                        // symbol table.
                        string temp1 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(CharacterRing + allocNo.ToString());
                        temp1 = m_SymbolTable.CheckAndAdd(temp1);
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName,
                                temp1);
                        // The coil mnemonic carries exactly the row's MachineCodeSize bytes. The
                        // preset bytes go into the second mnemonic.
                        for (int i = 0; i < instructionInfo.MachineCodeSize; i++)
                            l_Mnemonic.SetMachineCode(i, machineCode[index + i]);
                        l_Mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
                        l_MnemonicList.AddMnemonic(l_Mnemonic);

                        // Preset Value	
                        string temp2 = GetMnemonicOperand(machineCode, index + 6, ref l_MacroMachineCodeSize, 0);

                        // If the preset operand decodes as the same type as the coil, the real
                        // preset is read from the information block at allocNo × 2. Example:
                        // allocNo 3 reads bytes 6 and 7, and a long form reads bytes 6 to 9. Any
                        // other operand is kept as a name.
                        if (GlobalFunctions.GetOperandType(temp2) == l_EnumOperandType)
                        {
                            if (instructionInfo.OperatorID == (ushort)EnumInstructionJumpCode.TMR_SUPER_LONG ||
                                instructionInfo.OperatorID == (ushort)EnumInstructionJumpCode.TMRA_LONG ||
                                instructionInfo.OperatorID == (ushort)EnumInstructionJumpCode.TMRA_BCD)
                            {
                                ushort upperWord;
                                ushort lowerWord;
                                // Swapping the upper and lower words according to the function area setting
                                if ((GetFunctionAreaSettings().GetFunctionAreaByteArray()[87] & 0x10) > 0)
                                {
                                    lowerWord = GlobalFunctions.MakeWord(subOperandBlock[allocNo * 2], subOperandBlock[allocNo * 2 + 1]);
                                    upperWord = GlobalFunctions.MakeWord(subOperandBlock[allocNo * 2 + 2], subOperandBlock[allocNo * 2 + 3]);
                                }
                                else
                                {
                                    upperWord = GlobalFunctions.MakeWord(subOperandBlock[allocNo * 2], subOperandBlock[allocNo * 2 + 1]);
                                    lowerWord = GlobalFunctions.MakeWord(subOperandBlock[allocNo * 2 + 2], subOperandBlock[allocNo * 2 + 3]);
                                }
                                // The two words are joined into one 32-bit value and shown as a
                                // decimal constant.
                                temp2 = GlobalFunctions.MakeLong(lowerWord, upperWord).ToString();
                            }
                            else
                            {
                                ushort data = GlobalFunctions.MakeWord(
                                    subOperandBlock[allocNo * 2], subOperandBlock[allocNo * 2 + 1]);
                                temp2 = data.ToString();
                            }

                            // An information block preset forces the operand size to 2, whatever
                            // GetMnemonicOperand reported.
                            l_MacroMachineCodeSize = (short)2;
                        }
                        else
                        {
                            // Any other preset keeps its decoded operand text, reformatted as an
                            // allocation number.
                            temp2 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(temp2);
                        }

                        temp2 = m_SymbolTable.CheckAndAdd(temp2);
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, temp2);
                        // Four more bytes are counted with the preset. Example: a row size of 6
                        // and a preset size of 2 give 2 + 4 = 6 preset bytes, and the instruction
                        // spans 12.
                        l_MacroMachineCodeSize += (4);
                        // The preset mnemonic's bytes are copied from just after the row's
                        // MachineCodeSize bytes, so together the two mnemonics hold the whole
                        // instruction.
                        for (int i = 0; i < l_MacroMachineCodeSize; i++)
                            l_Mnemonic.SetMachineCode(i, machineCode[index + instructionInfo.MachineCodeSize + i]);
                        l_Mnemonic.MachineCodeBytes = (short)l_MacroMachineCodeSize;
                        l_MnemonicList.AddMnemonic(l_Mnemonic);

                        // index and programAddress move by the same total, so they stay equal for
                        // the next instruction.
                        index += (instructionInfo.MachineCodeSize + l_MacroMachineCodeSize);
                        programAddress += (instructionInfo.MachineCodeSize + l_MacroMachineCodeSize);
                        break;
                    }

                case EnumInstructionJumpCode.CC:				// 1026			
                case EnumInstructionJumpCode.CCD:				// 1027			
                case EnumInstructionJumpCode.TC:				// 1094	
                case EnumInstructionJumpCode.TCD:				// 1095	
                    //Counter Coil Number
                    {
                        string strTemp1 = string.Empty;
                        // The prefix chosen here decides whether the coil operand is named as a
                        // counter or a timer: C or T, as the instruction is placed and its rung is
                        // rebuilt (CC0001/TC0001, the current values, were refused there).
                        if ((ushort)EnumInstructionJumpCode.CC == instructionInfo.OperatorID ||
                            (ushort)EnumInstructionJumpCode.CCD == instructionInfo.OperatorID)
                        {
                            strTemp1 = "C";
                        }
                        else if ((ushort)EnumInstructionJumpCode.TC == instructionInfo.OperatorID ||
                            (ushort)EnumInstructionJumpCode.TCD == instructionInfo.OperatorID)
                        {
                            strTemp1 = "T";
                        }

                        // The coil number comes from bytes 4 and 5, the same place as in the timer
                        // case above.
                        int allocNo1 = GlobalFunctions.MakeWord(machineCode[index + 4], machineCode[index + 5]);

                        string tempstr1 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(strTemp1 + allocNo1.ToString());
                        tempstr1 = m_SymbolTable.CheckAndAdd(tempstr1);
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName,
                            tempstr1);
                        for (int i = 0; i < instructionInfo.MachineCodeSize; i++)
                            l_Mnemonic.SetMachineCode(i, machineCode[index + i]);
                        l_Mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
                        l_MnemonicList.AddMnemonic(l_Mnemonic);

                        // Preset Value
                        string temp2;
                        // From insCodes, coil ids 0x15 to 0x18 (CCD, CC, TCD, TC) carry a constant
                        // word preset at bytes 6 and 7. Coil ids 0x11 to 0x14 carry an operand
                        // that GetMnemonicOperand decodes.
                        if (SP_CNTGE_D <= machineCode[index + 1])
                        {
                            ushort data = GlobalFunctions.MakeWord(
                                machineCode[(index + 6)], machineCode[(index + 7)]);
                            // The constant is shown as an unsigned decimal word and counts as 2
                            // operand bytes.
                            temp2 = data.ToString();
                            l_MacroMachineCodeSize = 2;
                        }
                        else
                        {
                            temp2 = GetMnemonicOperand(machineCode, index + 6, ref l_MacroMachineCodeSize, 0);
                        }

                        temp2 = m_SymbolTable.CheckAndAdd(temp2);
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, temp2);
                        // Two more bytes are added to the preset size. Unlike the timer case, no
                        // bytes are copied into this mnemonic, only its byte count is set.
                        l_MacroMachineCodeSize += 2;
                        l_Mnemonic.MachineCodeBytes = (short)l_MacroMachineCodeSize;
                        l_MnemonicList.AddMnemonic(l_Mnemonic);

                        index += (instructionInfo.MachineCodeSize + l_MacroMachineCodeSize);
                        programAddress += (instructionInfo.MachineCodeSize + l_MacroMachineCodeSize);
                        break;
                    }
                case EnumInstructionJumpCode.DC:				// 1092			
                case EnumInstructionJumpCode.DCD:				// 1093	
                    {
                        // The first field starts right after the 4-byte jump code. Its mnemonic
                        // takes those 4 bytes plus the operand bytes.
                        int usedDataBytes = 0;
                        String temp1 = GetMnemonicOperand(machineCode, index + 4,
                        ref usedDataBytes, 0);
                        usedDataBytes += 4;

                        temp1 = m_SymbolTable.CheckAndAdd(temp1);
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName,
                            temp1);
                        for (int i = 0; i < usedDataBytes; i++)
                        {
                            l_Mnemonic.SetMachineCode(i, machineCode[index + i]);
                        }
                        l_Mnemonic.MachineCodeBytes = (short)usedDataBytes;
                        l_MnemonicList.AddMnemonic(l_Mnemonic);
                        l_MacroMachineCodeSize += usedDataBytes;

                        // index now points at the second field, while programAddress still points
                        // at the start of the instruction.
                        index += usedDataBytes;

                        usedDataBytes = 0;
                        String temp2;
                        // Since programAddress has not moved yet, this reads byte 1 of the
                        // instruction. Bit 0 of that byte chooses a constant word or an operand
                        // for the second field.
                        if ((machineCode[programAddress + 1] & 0x01) == 0x01)
                        {
                            ushort data = GlobalFunctions.MakeWord(
                                machineCode[index], machineCode[(index + 1)]);
                            temp2 = data.ToString();

                            usedDataBytes = 2;
                        }
                        else
                            temp2 = GetMnemonicOperand(machineCode, index,
                            ref usedDataBytes, 0);

                        // Two more bytes are added to the second field's count, the same as for
                        // the preset in the CC case.
                        usedDataBytes += 2;
                        temp2 = m_SymbolTable.CheckAndAdd(temp2);
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty,
                            temp2);
                        l_Mnemonic.MachineCodeBytes = (short)usedDataBytes;
                        l_MnemonicList.AddMnemonic(l_Mnemonic);

                        index += usedDataBytes;
                        l_MacroMachineCodeSize += usedDataBytes;
                        // programAddress catches up by the total of both mnemonics, so it equals
                        // index again.
                        programAddress += l_MacroMachineCodeSize;

                    }
                    break;

                case EnumInstructionJumpCode.MOV:               // 1052			
                case EnumInstructionJumpCode.MOVN:              // 1053				
                case EnumInstructionJumpCode.DATA_SFT_N_BIT:    // 1319			 
                case EnumInstructionJumpCode.MOVD:				// 1333	
                    {
                        // The data type byte at offset 5 picks the row whose MachineCode[5]
                        // matches, as well as the id. Without such a row nothing is added and
                        // neither position moves, so decoding stops at this instruction.
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.MovImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                            // TCCST's timer or counter is written as its current value (TC, CC); its source is the timer or counter (T, C), as on the FC6A.
                            string source = l_MnemonicList.GetMnemonic(1).Operand;
                            // GetMnemonic(1) relies on MovImp having added at least the
                            // instruction and one operand. Removing the second character turns,
                            // for example, TC0001 into T0001.
                            if (instructionInfo.OperatorID == (ushort)EnumInstructionJumpCode.MOVD && (source.StartsWith("TC") || source.StartsWith("CC")))
                            {
                                l_MnemonicList.GetMnemonic(1).Operand = m_SymbolTable.CheckAndAdd(source.Remove(1, 1));
                            }
                        }
                        break;
                    }

                case EnumInstructionJumpCode.IMOV:				// 1054				
                case EnumInstructionJumpCode.IMOVN:             // 1055	
                case EnumInstructionJumpCode.S_SHFT:            // 1273				
                case EnumInstructionJumpCode.S_SHFT_N:          // 1274	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        // The IMOV group uses the same data type lookup, with ImovImp doing the
                        // decoding.
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.ImovImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }

                case EnumInstructionJumpCode.CMP_EQ:            // 1334				
                case EnumInstructionJumpCode.CMP_NEQ:           // 1335				
                case EnumInstructionJumpCode.CMP_LT:            // 1336				
                case EnumInstructionJumpCode.CMP_LTE:           // 1337				
                case EnumInstructionJumpCode.CMP_GT:            // 1338				
                case EnumInstructionJumpCode.CMP_GTE:           // 1339	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            // The two compare groups share CmpImp and differ only in its last
                            // argument: true here, false for the EQ group below.
                            MacToMnemonicFormatFunctions.CmpImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this, true);
                        }
                        break;
                    }

                case EnumInstructionJumpCode.EQ:				// 1062				
                case EnumInstructionJumpCode.NEQ:				// 1063				
                case EnumInstructionJumpCode.GT:				// 1064				
                case EnumInstructionJumpCode.GTE:				// 1065				
                case EnumInstructionJumpCode.LT:				// 1066				
                case EnumInstructionJumpCode.LTE:				// 1067				
                case EnumInstructionJumpCode.PI:				// 1068	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.CmpImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this, false);
                        }
                        break;
                    }

                case EnumInstructionJumpCode.ROTL:				// 1071				
                case EnumInstructionJumpCode.ROTR:				// 1072	
                // ROTLC and ROTRC have no named enum member in use here, so their raw jump code
                // values are cast. This matches the casts in ProcessOperand.
                case (EnumInstructionJumpCode)1108:             // ROTLC
                case (EnumInstructionJumpCode)1109:             // ROTRC
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.SftlImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }
                case EnumInstructionJumpCode.BIN:               // 1096		
                case EnumInstructionJumpCode.BCD:               // 1101			
                case EnumInstructionJumpCode.BINL:              // 1102			
                case EnumInstructionJumpCode.BINML:             // 1103			
                case EnumInstructionJumpCode.BINC:              // 1104			
                case EnumInstructionJumpCode.PBCD:              // 1105			
                case EnumInstructionJumpCode.PBINL:             // 1111			
                case EnumInstructionJumpCode.PBINML:            // 1112			
                case EnumInstructionJumpCode.PBINC:             // 1113			
                case EnumInstructionJumpCode.HTOA:              // 1114			
                case EnumInstructionJumpCode.PBINS:				// 1117				
                case EnumInstructionJumpCode.BINS:				// 1118				
                case EnumInstructionJumpCode.DBS:				// 1129				
                case EnumInstructionJumpCode.DBSL:				// 1130				
                case EnumInstructionJumpCode.DBSC:				// 1131				
                case EnumInstructionJumpCode.RADEG_S:			// 1271				
                case EnumInstructionJumpCode.RADEG_E:			// 1272				
                case EnumInstructionJumpCode.SALM_S:			// 1276				
                case EnumInstructionJumpCode.SALM_E:			// 1277				
                case EnumInstructionJumpCode.COR_D_IOREF:		// 1278				
                case EnumInstructionJumpCode.COR_E_IOREF:		// 1279				
                case EnumInstructionJumpCode.COR_D_DTIM:		// 1280				
                case EnumInstructionJumpCode.COR_E_DTIM:		// 1281				
                case EnumInstructionJumpCode.COR_DTIM:		    // 1282				
                case EnumInstructionJumpCode.ATONL:			    // 1285				
                case (EnumInstructionJumpCode)1107:             // NEG, as its encoder (INC's) writes it
                case (EnumInstructionJumpCode)1119:             // WKCMP, as its encoder (DTIM's) writes it
                case (EnumInstructionJumpCode)1121:             // CDISP, as its encoder (HTOA's) writes it
                case EnumInstructionJumpCode.BCDLS:			    // 1286				
                case EnumInstructionJumpCode.DW_TO_BCD_8_DIGIT: // 1297				
                case EnumInstructionJumpCode.BCD_TO_DW_8_DIGIT: // 1298				
                case EnumInstructionJumpCode.WORD_TO_HEX_4:		// 1299				
                case EnumInstructionJumpCode.HEX_TO_WORD_4:		// 1300				
                case EnumInstructionJumpCode.DWORD_TO_HEX_8:	// 1301				
                case EnumInstructionJumpCode.HEX_TO_DWORD_8:	// 1302				
                case EnumInstructionJumpCode.WORD_TO_BIT_PATTERN:   // 1303				
                case EnumInstructionJumpCode.BIT_TO_WORD_PATTERN:   // 1304				
                case EnumInstructionJumpCode.WORD_BIT_TO_7SEG:	// 1305				
                case EnumInstructionJumpCode.DWORD_TO_BIT_PATTERN:  // 1306				
                case EnumInstructionJumpCode.BIT_TO_DWORD_PATTERN:  // 1307
                case EnumInstructionJumpCode.DWORD_BIT_TO_7SEG:     // 1308
                case EnumInstructionJumpCode.BW:                    // 1312				
                case EnumInstructionJumpCode.WB:					// 1313	
                case EnumInstructionJumpCode.BYTE_NIBBLE_SWAP_1:	// 1343	
                case EnumInstructionJumpCode.HOUR_METER:		    // 1347 
                case EnumInstructionJumpCode.CHECKSUM_1:			// 1349	
                    {
                        // All of these conversion instructions share HtobImp. The row is still
                        // picked by the data type byte.
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.HtobImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }
                case EnumInstructionJumpCode.STOH:				// 1350				
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            // STOH passes 5 as the fixed argument, where most other helpers get 4.
                            // PING below does the same.
                            MacToMnemonicFormatFunctions.StohImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 5, machineCode, this);
                        }
                        break;
                    }

                case EnumInstructionJumpCode.PING_1:			// 1351			
                case EnumInstructionJumpCode.PING_2:		    // 1352
                    MacToMnemonicFormatFunctions.PingImp(l_MnemonicList, instructionInfo, ref programAddress,
                        ref index, 5, machineCode, this);
                    break;
                case EnumInstructionJumpCode.HTOB1_1S:			// 1327				
                case EnumInstructionJumpCode.HTOB1_10S:			// 1328				
                case EnumInstructionJumpCode.HTOB1_1M:			// 1329				
                case EnumInstructionJumpCode.HTOB1_10M:			// 1330				
                case EnumInstructionJumpCode.HTOB1_1H:			// 1331				
                case EnumInstructionJumpCode.HTOB1_10H:			// 1332
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.HtobImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                            // These six forms carry two bytes beyond what HtobImp consumes, so
                            // both positions are moved past them here.
                            programAddress += 2;
                            index += 2;
                        }
                        break;
                    }
                case EnumInstructionJumpCode.ATOB:				// 1115				
                case EnumInstructionJumpCode.BTOA:				// 1116	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.AtobBtoaImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }
                case EnumInstructionJumpCode.PIDST:				// 1310	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        // Only bit 0x40 of the data type takes part in the lookup. Example: a data
                        // type byte of 0x47 matches the row whose MachineCode[5] is 0x40.
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, (byte)(dataType & 0x40));
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.PidImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }
                case EnumInstructionJumpCode.AVRG:				// 1137	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        // Only the high nibble of the data type takes part. Example: 0x23 matches
                        // the row with 0x20.
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, (byte)(dataType & 0xF0));
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.AvrgImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }
                case EnumInstructionJumpCode.CVB_DEG:			// 1135				
                case EnumInstructionJumpCode.CVD_RAD:			// 1136	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.CvxtyImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }
                case EnumInstructionJumpCode.DISP:				// 1078	
                    // DISP, DGRD and the TXD and label groups below use the row from the id alone,
                    // with no data type lookup.
                    MacToMnemonicFormatFunctions.DispImp(l_MnemonicList, instructionInfo,
                       ref programAddress, ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.DGRD:				// 1079	
                    MacToMnemonicFormatFunctions.DgrdImp(l_MnemonicList, instructionInfo,
                        ref programAddress, ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.TXD:				// 1090				
                case EnumInstructionJumpCode.RXD:               // 1091				
                case EnumInstructionJumpCode.TXD_M:	            // 1355			
                case EnumInstructionJumpCode.RXU_M:		        // 1356		
                    MacToMnemonicFormatFunctions.TxdImp(l_MnemonicList, instructionInfo, ref programAddress, 
                        ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.LJMP:			    // 1132				
                case EnumInstructionJumpCode.JMPC:			    // 1267	
                    MacToMnemonicFormatFunctions.LabelImp(l_MnemonicList, instructionInfo, ref programAddress,
                        ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.WKTBL:				// 1120	
                    MacToMnemonicFormatFunctions.WktblImp(l_MnemonicList, instructionInfo, ref programAddress,
                        ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.WKTD:				// 1097	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            // WKTD goes through the same helper as WKTBL, but only after its row
                            // is chosen by data type.
                            MacToMnemonicFormatFunctions.WktblImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }
                case EnumInstructionJumpCode.SUM:				// 1348	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.SumImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }
                case EnumInstructionJumpCode.PULS0:				// 1268			
                case EnumInstructionJumpCode.PULS1:				// 1269			
                case EnumInstructionJumpCode.RAMP:				// 1270	
                    // PULS0, PULS1 and RAMP share one helper. The row comes from the id, so no
                    // data type byte is checked.
                    MacToMnemonicFormatFunctions.PulsImp(l_MnemonicList, instructionInfo,
                          ref programAddress, ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.XYFS:				// 1134	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.XyfsImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }
                case EnumInstructionJumpCode.MC:				// 1283				
                case EnumInstructionJumpCode.ML:				// 1284	
                    MacToMnemonicFormatFunctions.EiImp(l_MnemonicList, instructionInfo,
                        ref programAddress, ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.ENCO:				// 1275	
                    MacToMnemonicFormatFunctions.EncoImp(l_MnemonicList, instructionInfo,
                        ref programAddress, ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.ZRN:				// 1287	
                    MacToMnemonicFormatFunctions.ZrnImp(l_MnemonicList, instructionInfo,
                       ref programAddress, ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.RUNA_START:		// 1288				
                case EnumInstructionJumpCode.RUNA_END:			// 1289	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        // Only bits 0x30 of the data type take part. Example: 0x3A matches the row
                        // with 0x30.
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, (byte)(dataType & 0x30));
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.RunaImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }
                case EnumInstructionJumpCode.CVDT:				// 1296	
                    MacToMnemonicFormatFunctions.CvdtImp(l_MnemonicList, instructionInfo,
                       ref programAddress, ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.HSC_RFS:			// 1309				
                case EnumInstructionJumpCode.HSCRF:				// 1314	
                    MacToMnemonicFormatFunctions.HscrfImp(l_MnemonicList, instructionInfo,
                        ref programAddress, ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.DRBIT:				// 1311	
                    {
                        // DRBIT is told apart by the operation code at byte 4 instead of the data
                        // type at byte 5.
                        byte OpeCode = machineCode[programAddress + 4];
                        instructionInfo = this.GetInstructionInformationFromOpCode(l_InsType, OpeCode);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.DrbitImp(l_MnemonicList, instructionInfo,
                                ref programAddress, ref index, 4, machineCode, this);
                        }
                        break;
                    }

                case EnumInstructionJumpCode.MACRO:				// 1050				
                case EnumInstructionJumpCode.FC3A_MACRO:        // 1261				
                case EnumInstructionJumpCode.TRIG:				// 1291				
                case EnumInstructionJumpCode.TRUP:				// 1292				
                case EnumInstructionJumpCode.TRIGN:				// 1293				
                case EnumInstructionJumpCode.TRUPN:				// 1294				
                    // Only MACRO shows an operand: the value of byte 10 as a decimal number. Every
                    // kind in this group copies and advances by exactly the row's MachineCodeSize.
                    if (l_InsType == (int)EnumInstructionJumpCode.MACRO)
                    {
                        String temp = m_SymbolTable.CheckAndAdd(machineCode[(index + 10)].ToString());
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName,
                             temp);
                    }
                    else
                    {
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName);
                    }
                    for (int i = 0; i < instructionInfo.MachineCodeSize; i++)
                    {
                        l_Mnemonic.SetMachineCode((Byte)i, machineCode[index + i]);
                    }
                    l_Mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
                    l_MnemonicList.AddMnemonic(l_Mnemonic);
                    index += instructionInfo.MachineCodeSize;
                    programAddress += instructionInfo.MachineCodeSize;
                    break;

                case EnumInstructionJumpCode.RUNA_INPUT:		// 1290
                    {
                        // Byte 10 is a bit mask. Each of its low seven bits that is set adds one
                        // trailing byte holding a name code. Example: a mask of 0x05 has two bits
                        // set, so two name mnemonics follow and the instruction spans
                        // MachineCodeSize + 2 bytes.
                        int count1 = machineCode[(index + 10)];
                        String temp = m_SymbolTable.CheckAndAdd(count1.ToString());
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName,
                         temp);
                        for (int i = 0; i < instructionInfo.MachineCodeSize; i++)
                        {
                            l_Mnemonic.SetMachineCode((Byte)i, machineCode[index + i]);
                        }

                        int count = 0;
                        for (int i = 0; i < 7; i++)     // M1 to M7 are used additionally.
                        {
                            if ((count1 & (1 << i)) != 0) count++;
                        }
                        // The instruction mnemonic counts all the trailing bytes, and the name
                        // mnemonics are given 0 bytes. The total therefore matches how far index
                        // moves.
                        l_Mnemonic.MachineCodeBytes = (short)(instructionInfo.MachineCodeSize + (count));

                        l_MnemonicList.AddMnemonic(l_Mnemonic);

                        // Update submacro version
                        temp = string.Empty;
                        for (int i = 0; i < count; ++i)
                        {
                            // FC5A_BOOK_SUPPORTED_FW_VER_CODE is 0x0B here, so the name codes
                            // start at offset 11, right after the mask byte. A code outside 1 to 9
                            // keeps the previous name, or the empty string for the first one.
                            if (machineCode[index + i + FC5A_BOOK_SUPPORTED_FW_VER_CODE] == 1)
                            {
                                temp = "L03A1";
                            }
                            else
                                if (machineCode[index + i + FC5A_BOOK_SUPPORTED_FW_VER_CODE] == 2)
                                {
                                    temp = "L03AP1";
                                }
                                else
                                    if (machineCode[index + i + FC5A_BOOK_SUPPORTED_FW_VER_CODE] == 3)
                                    {
                                        temp = "J2A1";
                                    }
                                    else
                                        if (machineCode[index + i + FC5A_BOOK_SUPPORTED_FW_VER_CODE] == 4)
                                        {
                                            temp = "J4CN1";
                                        }
                                        else
                                            if (machineCode[index + i + FC5A_BOOK_SUPPORTED_FW_VER_CODE] == 5)
                                            {
                                                temp = "J8C1";
                                            }
                                            else
                                                if (machineCode[index + i + FC5A_BOOK_SUPPORTED_FW_VER_CODE] == 6)
                                                {
                                                    temp = "J8AT1";
                                                }
                                                else
                                                    if (machineCode[index + i + FC5A_BOOK_SUPPORTED_FW_VER_CODE] == 7)
                                                    {
                                                        temp = "K1A1";
                                                    }
                                                    else
                                                        if (machineCode[index + i + FC5A_BOOK_SUPPORTED_FW_VER_CODE] == 8)
                                                        {
                                                            temp = "K2C1";
                                                        }
                                                        else
                                                            if (machineCode[index + i + FC5A_BOOK_SUPPORTED_FW_VER_CODE] == 9)
                                                            {
                                                                temp = "K4A1";
                                                            }

                            temp = m_SymbolTable.CheckAndAdd(temp);
                            l_Mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty,
                               temp);
                            l_Mnemonic.MachineCodeBytes = 0;
                            l_MnemonicList.AddMnemonic(l_Mnemonic);
                        }
                        index += (instructionInfo.MachineCodeSize + count);
                        programAddress += (instructionInfo.MachineCodeSize + count);
                        break;
                    }

                case EnumInstructionJumpCode.TEMPERATURE_CONTROL:	    // 1357	
                    {
                        // Byte 10 packs two fields. Bit 0x80 adds the sub character 'P' to the
                        // next mnemonic, and the low three bits give the number 0 to 7. Example:
                        // 0x83 gives operand "3" with 'P'.
                        Byte metaCoil = machineCode[index + 10];

                        char subCharacter = '\0';
                        if ((metaCoil & 0x80) == 0x80) subCharacter = 'P';

                        string temp = (metaCoil & 0x07).ToString();

                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName,
                           temp);

                        for (int i = 0; i < instructionInfo.MachineCodeSize; i++)
                        {
                            l_Mnemonic.SetMachineCode((Byte)i, machineCode[index + i]);
                        }
                        l_Mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
                        l_MnemonicList.AddMnemonic(l_Mnemonic);

                        // Byte 11 and the words at 12 to 13 and 14 to 15 become three operand
                        // mnemonics of 0 bytes each, since the instruction mnemonic already holds
                        // all the row's bytes.
                        Byte value = machineCode[index + 11];
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty,
                           value.ToString(), subCharacter);
                        l_Mnemonic.MachineCodeBytes = 0;
                        l_MnemonicList.AddMnemonic(l_Mnemonic);

                        UInt16 draw = GlobalFunctions.MakeWord(machineCode[index + 12], machineCode[index + 13]);
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty,
                          draw.ToString());
                        l_Mnemonic.MachineCodeBytes = 0;
                        l_MnemonicList.AddMnemonic(l_Mnemonic);

                        UInt16 writeinrow = GlobalFunctions.MakeWord(machineCode[index + 14], machineCode[index + 15]);
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty,
                          writeinrow.ToString());
                        l_Mnemonic.MachineCodeBytes = 0;
                        l_MnemonicList.AddMnemonic(l_Mnemonic);

                        index += instructionInfo.MachineCodeSize;
                        programAddress += instructionInfo.MachineCodeSize;
                        break;
                    }

                case EnumInstructionJumpCode.PWSET:				// 1295	
                    {
                        l_Mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName);
                        for (int i = 0; i < instructionInfo.MachineCodeSize; i++)
                        {
                            l_Mnemonic.SetMachineCode((Byte)i, machineCode[index + i]);
                        }

                        // The word at bytes 10 and 11 is an offset from D0. Example: 25 moves the
                        // operand on by 25 from D0, and the result is stored in allocation number
                        // format as register data.
                        MonitorOperand monOpearnd = new MonitorOperand("D0");
                        UInt32 dreg = GlobalFunctions.MakeWord(machineCode[index + 10], machineCode[index + 11]);
                        monOpearnd.IncrementOperand(dreg);
                        l_Mnemonic.SetRegisterData(GlobalFunctions.ConvertStringIntoAllocationNumberFormat(monOpearnd.OperandString));

                        // Only when IsFc5a() holds is the word at bytes 12 and 13 kept as a second
                        // register datum. The encoder is told the same through
                        // ProcessMACROTypeInstructionOperand.
                        if (IsFc5a())
                        {
                            UInt16 count = GlobalFunctions.MakeWord(machineCode[index + 12], machineCode[index + 13]);
                            l_Mnemonic.SetRegisterData(count.ToString());
                        }
                        l_Mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
                        l_MnemonicList.AddMnemonic(l_Mnemonic);
                        index += instructionInfo.MachineCodeSize;
                        programAddress += instructionInfo.MachineCodeSize;
                        break;
                    }

                case EnumInstructionJumpCode.MODBUS:		    // 1316
                    {
                        // The ladder's Modbus table is emptied first, so its content always
                        // reflects the most recent decode.
                        Hashtable hashMbMaster = ladder.GetModbusInfo();
                        hashMbMaster.Clear();

                        try
                        {
                            int tempindex = index;
                            // Consecutive blocks are read, each with a type byte, a word count at
                            // bytes 2 and 3, and that many words, so a block is 4 + 2 × count
                            // bytes long. Example: a count of 3 gives 10 bytes.
                            while (tempindex < machineCode.Length)
                            {
                                int functionType = 0;
                                bool supported = false;

                                byte instruType = machineCode[tempindex];
                                switch (instruType)
                                {
                                    // Type bytes 117, 136 to 140 and 145 to 147 map to function
                                    // types 2 to 10. Any other byte ends the scan with the table
                                    // as filled so far.
                                    case 117: functionType = 2; supported = true; break;
                                    case 136: functionType = 3; supported = true; break;
                                    case 137: functionType = 4; supported = true; break;
                                    case 138: functionType = 5; supported = true; break;
                                    case 139: functionType = 6; supported = true; break;
                                    case 140: functionType = 7; supported = true; break;
                                    case 145: functionType = 8; supported = true; break;
                                    case 146: functionType = 9; supported = true; break;
                                    case 147: functionType = 10; supported = true; break;
                                }

                                if (!supported) break;

                                UInt16 dataSize = GlobalFunctions.MakeWord(
                                    machineCode[index + 2], machineCode[(index + 3)]);

                                List<UInt16> data = new List<UInt16>();
                                for (int nDataSize = 0; nDataSize < dataSize; nDataSize++)
                                {
                                    data.Add(GlobalFunctions.MakeWord(machineCode[index + 4 + (nDataSize * 2)],
                                        machineCode[index + 4 + (nDataSize * 2) + 1]));
                                }
                                // A zero count ends the scan without adding the block.
                                if (data.Count <= 0)
                                {
                                    break;
                                }
                                // A repeated function type makes Hashtable.Add throw. Reading past
                                // the array also throws. Either way the catch below ends the scan
                                // and keeps the blocks already added.
                                hashMbMaster.Add(functionType, data);
                                // Both positions move together past the block, so the next type
                                // byte is read where the block ends.
                                index += ((dataSize * 2) + 4);
                                programAddress += ((dataSize * 2) + 4);
                                tempindex = index;
                            }
                        }
                        catch
                        {
                            // machine code conversion error
                        }
                        break;
                    }

                // SCALE as the FC6A generator's encoder writes it: it ends at the address its decoder leaves.
                case (EnumInstructionJumpCode)1368:
                    // The row is chosen by the data type byte. The next instruction starts at the
                    // programAddress the helper leaves, because index is reset to it.
                    instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, machineCode[programAddress + 5]);
                    MacToMnemonicFormatFunctions.ScaleInstruction(l_MnemonicList, instructionInfo, ref programAddress, ref index, 4, machineCode, this);
                    index = programAddress;
                    break;
                // YEAR, WEEK, FLWA, FLWP, JOG and RAMPL as the FC6A generator's encoders write them (as PLCFC6ABrick pairs them), ARAMP as the FT1A one's;
                // their decoders advance the code index and program address unevenly: the instruction ends at its jump size, as the FC6A reader takes it.
                case (EnumInstructionJumpCode)1361: case (EnumInstructionJumpCode)1362: case (EnumInstructionJumpCode)1369:
                case (EnumInstructionJumpCode)1370: case (EnumInstructionJumpCode)1372: case (EnumInstructionJumpCode)1600: case (EnumInstructionJumpCode)1363:
                    {
                        // The end is fixed before the helper runs, from the jump size word at
                        // bytes 2 and 3 counted in units of 4. Example: a word of 5 gives index +
                        // 24.
                        int end = index + 4 + 4 * GlobalFunctions.MakeWord(machineCode[index + 2], machineCode[index + 3]);
                        // Only FLWP needs its row chosen by data type. The others keep the row
                        // found from the id.
                        if (l_InsType == 1370)
                        {
                            instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, machineCode[programAddress + 5]);
                        }
                        switch (l_InsType)
                        {
                            case 1361: MacToMnemonicFormatFunctions.YEARLYTimer(l_MnemonicList, instructionInfo, ref programAddress, ref index, 4, machineCode, this); break;
                            case 1362: MacToMnemonicFormatFunctions.WeeklyTimer(l_MnemonicList, instructionInfo, ref programAddress, ref index, 4, machineCode, this); break;
                            case 1369: MacToMnemonicFormatFunctions.FLWAInstruction(l_MnemonicList, instructionInfo, ref programAddress, ref index, 4, machineCode, this); break;
                            case 1370: MacToMnemonicFormatFunctions.FLWPInstruction(l_MnemonicList, instructionInfo, ref programAddress, ref index, 4, machineCode, this); break;
                            case 1372: MacToMnemonicFormatFunctions.JOGControlImp(l_MnemonicList, instructionInfo, ref programAddress, ref index, 4, machineCode, this); break;
                            case 1363: MacToMnemonicFormatFunctions.ARAMP(l_MnemonicList, instructionInfo, ref programAddress, ref index, 4, machineCode, this); break;
                            default: MacToMnemonicFormatFunctions.RAMPLImp(l_MnemonicList, instructionInfo, ref programAddress, ref index, 4, machineCode, this); break;
                        }
                        // Both positions are forced to the computed end, whatever the helper did
                        // to them.
                        index = programAddress = end;
                        break;
                    }
                case EnumInstructionJumpCode.KMTRX3A:           // 1229
                    // The key matrix instruction has its own helper. IsKeyMatrixSupported below
                    // returns true for this class.
                    MacToMnemonicFormatFunctions.KymtxImp(l_MnemonicList, instructionInfo, ref programAddress, ref index, 4, machineCode, this);
                    break;
                case EnumInstructionJumpCode.REMOTE_HOSTS:	    // 1353
                    // These two helpers write into the ladder and not into the mnemonic list. The
                    // list comes back empty, but index has moved, so decoding goes on.
                    MacToMnemonicFormatFunctions.RemoteHostsImp(instructionInfo, ref programAddress,
                                    ref index, 4, machineCode, ladder);
                    break;
                case EnumInstructionJumpCode.EMAIL_CONTENTS:	// 1354	
                    MacToMnemonicFormatFunctions.EmailContentsImp(instructionInfo, ref programAddress,
                                    ref index, 4, machineCode, ladder);
                    break;

                case EnumInstructionJumpCode.NRS:				// 1098
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            // NRS goes through the usual data type lookup before NrsImp.
                            MacToMnemonicFormatFunctions.NrsImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }
                case EnumInstructionJumpCode.FIFOF:				// 1340					
                    // FIFOF uses the row from the id alone. GetInstructionType has already told it
                    // apart from FIEX and FIFO_OUT by its data type byte.
                    MacToMnemonicFormatFunctions.FifofImp(l_MnemonicList, instructionInfo,
                                        ref programAddress, ref index, 4, machineCode, this);
                    break;

                case EnumInstructionJumpCode.FIEX:				// 1341					
                case EnumInstructionJumpCode.FIFO_OUT:			// 1342	
                    MacToMnemonicFormatFunctions.FiexImp(l_MnemonicList, instructionInfo,
                                        ref programAddress, ref index, 4, machineCode, this);
                    break;

                case EnumInstructionJumpCode.NDSRC:				// 1344					
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.NDSRCImp(l_MnemonicList, instructionInfo, ref programAddress, ref index, 4, machineCode, this);
                        }
                        break;
                    }

                case EnumInstructionJumpCode.TADD:				// 1345					
                case EnumInstructionJumpCode.TSUB:				// 1346	
                    {
                        byte dataType = machineCode[programAddress + 5];
                        instructionInfo = this.GetInstructionInformationFromDataType(l_InsType, dataType);
                        if ((instructionInfo != null))
                        {
                            MacToMnemonicFormatFunctions.TaddTsubImp(l_MnemonicList, instructionInfo, ref programAddress,
                                ref index, 4, machineCode, this);
                        }
                        break;
                    }

                // Returning null without moving index makes the caller stop decoding at this
                // instruction.
                default:
                    //Unknown instruction.
                    return null;
            }
            return l_MnemonicList;
        }
        #endregion

        #region Public Member Functions

        /// <summary>
        /// Method to Get Instruction Type 
        /// </summary>
        /// <param name="pMachineCode"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        private ushort GetInstructionType(Byte[] pMachineCode, int i)
        {
            try
            {
                byte l_Instruction = pMachineCode[i];

                // A zero first byte marks a basic instruction. Its coil id in byte 1 is looked up
                // in insCodes. Any other first byte is compared with MachineCode[0] of the
                // configured rows.
                if (0 == l_Instruction)
                {
                    l_Instruction = pMachineCode[i + 1];

                    // The coil ids in insCodes are all different, so at most one entry matches.
                    for (int l_JumpCodeIndex = 0; l_JumpCodeIndex < insCodes.Length; l_JumpCodeIndex++)
                    {
                        if (insCodes[l_JumpCodeIndex].coilId == l_Instruction)
                        {
                            if (insCodes[l_JumpCodeIndex].instructionCode == (int)EnumInstructionJumpCode.TIM ||
                                ((insCodes[l_JumpCodeIndex].instructionCode == (int)EnumInstructionJumpCode.TML) ||
                                (insCodes[l_JumpCodeIndex].instructionCode == (int)EnumInstructionJumpCode.TMS) ||
                                (insCodes[l_JumpCodeIndex].instructionCode == (int)EnumInstructionJumpCode.TMH) ||
                                (insCodes[l_JumpCodeIndex].instructionCode == (int)EnumInstructionJumpCode.CDP) ||
                                (insCodes[l_JumpCodeIndex].instructionCode == (int)EnumInstructionJumpCode.CNT) ||
                                (insCodes[l_JumpCodeIndex].instructionCode == (int)EnumInstructionJumpCode.CUD)))
                            {
                                // The word at bytes 2 and 3 places a flag byte: 4 puts it at
                                // offset 8, 5 at offset 10. Any other value leaves the offset at
                                // 0, the zero first byte, so the test for 1 fails.
                                ushort operandType = GlobalFunctions.MakeWord(pMachineCode[i + 2], pMachineCode[i + 3]);
                                int l_Offset = 0;
                                if (operandType == 4)
                                {
                                    l_Offset = 8;
                                }
                                else if (operandType == 5)
                                {
                                    l_Offset = 10;
                                }

                                // A flag byte of 1 turns the coil into its extended form. Example:
                                // a TIM coil 0x1E with word 4 and byte 8 equal to 1 decodes as
                                // TMR_100MS.
                                if (((pMachineCode[i + l_Offset]) == 1))
                                {
                                    switch (insCodes[l_JumpCodeIndex].instructionCode)
                                    {
                                        case (int)EnumInstructionJumpCode.TMH:
                                            return (ushort)EnumInstructionJumpCode.TMR_10MS;
                                        case (int)EnumInstructionJumpCode.TIM:
                                            return (ushort)EnumInstructionJumpCode.TMR_100MS;
                                        case (int)EnumInstructionJumpCode.TML:
                                            return (ushort)EnumInstructionJumpCode.TMR_1S;
                                        case (int)EnumInstructionJumpCode.TMS:
                                            return (ushort)EnumInstructionJumpCode.TMR_01S;
                                        case (int)EnumInstructionJumpCode.CNT:
                                            return (ushort)EnumInstructionJumpCode.TMR_SUPER_LONG;
                                        case (int)EnumInstructionJumpCode.CDP:
                                            return (ushort)EnumInstructionJumpCode.TMRA_LONG;
                                        case (int)EnumInstructionJumpCode.CUD:
                                            return (ushort)EnumInstructionJumpCode.TMRA_BCD;
                                    }
                                }

                                // Without the flag, the plain timer or counter id from insCodes is
                                // returned.
                                return (ushort)insCodes[l_JumpCodeIndex].instructionCode;
                            }

                            return (ushort)insCodes[l_JumpCodeIndex].instructionCode;
                        }
                    }
                }
                else
                {
                    l_Instruction = pMachineCode[i];
                    // A brick type's END (EE 12) is two bytes and may be the last of the code.
                    byte l_OpeCode = (i + 5 < pMachineCode.Length) ? pMachineCode[i + 4] : (byte)0;
                    byte l_DataType = (i + 5 < pMachineCode.Length) ? pMachineCode[i + 5] : (byte)0;

                    // The scan stops at the first row whose OperatorName is null, so the list must
                    // end with such a row. Running past the end throws, and the catch below
                    // rethrows the exception.
                    for (int l_InstrCount = 0; m_lstInstructionsInfo[l_InstrCount].OperatorName != null;
                         l_InstrCount++)
                    {
                        // The first row whose first byte matches wins, except for the first bytes
                        // handled in the switch below.
                        if ((m_lstInstructionsInfo[l_InstrCount].MachineCode[0]) == l_Instruction)
                        {
                            switch (m_lstInstructionsInfo[l_InstrCount].MachineCode[0])
                            {
                                case 0x21:
                                    // Zero bytes 2 and 3 fall through to the row's own id.
                                    // Otherwise a zero double word at 4 to 7 picks a macro kind
                                    // from the word made of bytes 9 and 8, for kinds 0 to 8. A
                                    // non-zero double word marks a comment block.
                                    if (((pMachineCode[i + 2]) != 0) ||
                                        ((pMachineCode[i + 3]) != 0))
                                    {
                                        if (GlobalFunctions.MakeDoubleWord(
                                                pMachineCode[i + 4], pMachineCode[i + 5],
                                                pMachineCode[i + 6], pMachineCode[i + 7]) == 0)
                                        {
                                            switch (GlobalFunctions.MakeWord(
                                                pMachineCode[i + 9], pMachineCode[i + 8]))
                                            {
                                                case 0: return (ushort)EnumInstructionJumpCode.MACRO;
                                                case 1: return (ushort)EnumInstructionJumpCode.FC3A_MACRO;
                                                case 2: return (ushort)EnumInstructionJumpCode.TRIG;
                                                case 3: return (ushort)EnumInstructionJumpCode.TRUP;
                                                case 4: return (ushort)EnumInstructionJumpCode.TRIGN;
                                                case 5: return (ushort)EnumInstructionJumpCode.TRUPN;
                                                case 6: return (ushort)EnumInstructionJumpCode.PWSET;
                                                case 7: return (ushort)EnumInstructionJumpCode.RUNA_INPUT;
                                                case 8: return (ushort)EnumInstructionJumpCode.TEMPERATURE_CONTROL;
                                            }
                                        }
                                        else
                                            return 0xFFFE;
                                    }
                                    break;
                                case 0x3D:
                                    // A data type of 16 or more selects TXD_M instead of TXD. The
                                    // same rule selects RXU_M for 0x3E below.
                                    if (16 <= l_DataType)
                                    {
                                        return ((ushort)EnumInstructionJumpCode.TXD_M);
                                    }
                                    else
                                    {
                                        return ((ushort)EnumInstructionJumpCode.TXD);
                                    }
                                case 0x3E:
                                    if (16 <= l_DataType)
                                    {
                                        return ((ushort)EnumInstructionJumpCode.RXU_M);
                                    }
                                    else
                                    {
                                        return ((ushort)EnumInstructionJumpCode.RXD);
                                    }
                                case 0x58:
                                case 0x7C:
                                case 0x81:
                                case 0x83:
                                case 0x87:
                                    // Several rows share these first bytes. A row counts only if
                                    // its bytes 4 and 5 equal the code's, and continue moves the
                                    // outer loop on to the next row.
                                    if (((l_OpeCode) != m_lstInstructionsInfo[l_InstrCount].MachineCode[4]) ||
                                        ((l_DataType) != m_lstInstructionsInfo[l_InstrCount].MachineCode[5]))
                                    {
                                        continue;
                                    }
                                    break;
                                case 0x7D:
                                    // Data types 0, 1 and 2 select FIFOF, FIEX and FIFO_OUT. Any
                                    // other value returns the row's id.
                                    switch (l_DataType)
                                    {
                                        case 0x00: return ((ushort)EnumInstructionJumpCode.FIFOF);
                                        case 0x01: return ((ushort)EnumInstructionJumpCode.FIEX);
                                        case 0x02: return ((ushort)EnumInstructionJumpCode.FIFO_OUT);
                                    }
                                    break;
                            }
                            return m_lstInstructionsInfo[l_InstrCount].OperatorID;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            // Reached when a zero first byte has no coil match in insCodes. The caller treats it
            // like the end code and stops.
            return 0xFFFF;
        }

        /// <summary>
        /// Method To Get Instruction Information from the Instruction Info List
        /// </summary>
        /// <param name="wInstruction">Instruction ID of the Instruction on the Rung</param>
        /// <returns>Object of class Instructions</returns>
        private InstructionInfo GetInstructionInformation(ushort wInstruction)
        {
            // A linear scan that returns the first row with the id, or null when no row has it.
            // The data type lookups below use the same scan with one more condition.
            for (int iCnt = 0; iCnt < m_lstInstructionsInfo.Count; iCnt++)
            {
                if (m_lstInstructionsInfo[iCnt].OperatorID == wInstruction)
                {
                    return m_lstInstructionsInfo[iCnt];
                }
            }
            return null;
        }

        /// <summary>
        /// Method To Get Instruction Information from the Instruction Info List
        /// </summary>
        /// <param name="wInstruction">Instruction ID of the Instruction on the Rung</param>
        /// <param name="dataType">Data type of the Instruction</param>
        /// <returns>Object of class Instructions</returns>
        private InstructionInfo GetInstructionInformationFromDataType(ushort wInstruction, Byte dataType)
        {
            for (int iCnt = 0; iCnt < m_lstInstructionsInfo.Count; iCnt++)
            {
                // The row must match both the id and the data type byte at MachineCode[5]. The
                // callers can first mask the byte so that only some bits take part.
                if ((m_lstInstructionsInfo[iCnt].OperatorID == wInstruction) &&
                    (m_lstInstructionsInfo[iCnt].MachineCode[5] == dataType))
                {
                    return m_lstInstructionsInfo[iCnt];
                }
            }
            return null;
        }

        /// <summary>
        /// Method To Get Instruction Information from the Instruction Info List
        /// </summary>
        /// <param name="wInstruction">Instruction ID of the Instruction on the Rung</param>
        /// <param name="opeCode">Ope CodeOf the Instruction</param>
        /// <returns>Object of class Instructions</returns>
        private InstructionInfo GetInstructionInformationFromOpCode(ushort wInstruction, Byte opeCode)
        {
            for (int iCnt = 0; iCnt < m_lstInstructionsInfo.Count; iCnt++)
            {
                // Like the data type lookup, but the row's MachineCode[4] is compared with the
                // operation code.
                if ((m_lstInstructionsInfo[iCnt].OperatorID == wInstruction) &&
                    (m_lstInstructionsInfo[iCnt].MachineCode[4] == opeCode))
                {
                    return m_lstInstructionsInfo[iCnt];
                }
            }
            return null;
        }

        /// <summary>
        /// Generates Comment for Each instruction from the Machine Code
        /// </summary>
        /// <param name="machineCode"></param>
        /// <param name="programIndex"></param>
        /// <param name="ladderProgram"></param>
        private void SetCommentToLadder(Byte[] machineCode,
            ref int programIndex, ILadder ladderProgram)
        {
            // GetInstructionType gives 0xFFFE only when the first byte is 0x21 (33), so this check
            // passes on that path.
            if (machineCode[programIndex] != 33)
                return;

            // The 2-byte jump code is skipped, and the word after it holds the data length. Adding
            // 2 covers the length word itself, so the whole block is 4 + word bytes. Example: a
            // word of 20 gives a 24-byte block.
            programIndex += 2;
            UInt16 length = GlobalFunctions.MakeWord(machineCode[programIndex], machineCode[(programIndex + 1)]);
            length += 2;
            // The first four data bytes are kept apart so they can be compared as ASCII with the
            // IDED marker.
            Byte[] temp = new Byte[4];
            for (int i = 0; i < 4; i++)
                temp[i] = machineCode[programIndex + i + 2];

            // When the data starts with the 8-byte ASCII marker, every data byte, the marker
            // included, is appended to the symbol table's SymbolFile. The list is created first if
            // it does not exist yet.
            if ((length >= 10) && Encoding.ASCII.GetString(machineCode, programIndex + 2, 8).Equals("TALVINIA"))	// Symbol table download
            {
                if (m_SymbolTable.SymbolFile == null)
                    m_SymbolTable.SymbolFile = new List<Byte>();
                for (int i = 0; i < length - 2; i++)
                    m_SymbolTable.SymbolFile.Add(machineCode[programIndex + i + 2]);
            }
            else if (Encoding.ASCII.GetString(temp).Equals("IDED"))
            {
                //if comment downloaded with all registers
                List<Byte> commentData = new List<Byte>();
                // The four marker bytes are skipped, so the ladder receives word − 4 bytes of
                // comment data.
                for (int i = 0; i < (length - 6); i++)
                {
                    Byte bt = machineCode[programIndex + 6 + i];
                    commentData.Add(bt);
                }
                ladderProgram.SaveCommendDownloadData(commentData);
            }
            else
            {
                // A plain comment also skips its first four data bytes. Its array is length bytes
                // long, of which the last six stay zero.
                Byte[] comment = new Byte[length];
                for (int i = 0; i < (length - 6); i++)
                {
                    comment[i] = machineCode[programIndex + 6 + i];
                }
                String convertedComment = Encoding.ASCII.GetString(comment);
                if (!convertedComment.Equals(string.Empty))
                    ladderProgram.AddRungComment((uint)(programIndex + length),
                        convertedComment, int.MinValue);
                comment = null;
            }
            // The index ends past the whole block. The caller then sets programAddress to the same
            // value.
            programIndex += length;
        }
        #endregion

        #region Private Member Functions
        /// <summary>
        /// This Method parses exdrsettings screen to extract data stored in these registers.
        /// </summary>
        /// <param name="ladder"></param>
        /// <param name="machineCode"></param>
        public override void GetExDataFromCodeFile(ILadder ladder, Byte[] machineCode)
        {
            // A new settings object is filled and replaces the ladder's current one at the end, so
            // settings left from before are not kept.
            ExpansionDataRegisterSettings exdrSettings = new ExpansionDataRegisterSettings();

            uint l_FileSize = (uint)machineCode.Length;
            uint l_ExDROffset = GetOffsetOfExDataRegisterSetting();
            Byte temp;
            ushort data;

            // The same rebasing as in MachineCodeToMnemonics: the header offset minus the header,
            // timer, counter and function area sizes gives the block's position in machineCode.
            if ((this.programHeader != null) && (l_ExDROffset != 0))
            {
                l_FileSize = l_ExDROffset;
                l_FileSize -= (ushort)(CODE_HEADER_SIZE +
                    this.GetTimerInformationSize() + this.GetCounterInformationSize() + this.GetFunctionAreaSettingsSize());
            }

            uint l_AddressCompiled = l_FileSize;

            // The flag byte enables the two ranges: bit 0x02 is range 1 and bit 0x01 is range 2.
            // Example: 0x03 enables both.
            temp = machineCode[l_AddressCompiled++];

            if ((temp & 0x02) != 0)
            {
                exdrSettings.UsePresetRange1 = true;
            }
            if ((temp & 0x01) != 0)
            {
                exdrSettings.UsePresetRange2 = true;
            }

            // Each range has an 8-byte settings part of four words: the first register number, a
            // word halved into the quantity, an initializing relay and a backup relay. 0xFFFF
            // marks a relay as unused. Example: a second word of 200 gives QuantityRange1 = 100.
            if (exdrSettings.UsePresetRange1)
            {
                data = GlobalFunctions.MakeWord(machineCode[l_AddressCompiled++], machineCode[l_AddressCompiled++]);
                exdrSettings.DrNoRange1 = (Int16)data;
                data = GlobalFunctions.MakeWord(machineCode[l_AddressCompiled++], machineCode[l_AddressCompiled++]);
                exdrSettings.QuantityRange1 = (Int16)(data / 2);
                data = GlobalFunctions.MakeWord(machineCode[l_AddressCompiled++], machineCode[l_AddressCompiled++]);
                exdrSettings.UseInitializingRelayRange1 = (data == 0xFFFF) ? false : true;
                if (exdrSettings.UseInitializingRelayRange1) exdrSettings.InitializingRelayRange1 = (Int16)data;
                data = GlobalFunctions.MakeWord(machineCode[l_AddressCompiled++], machineCode[l_AddressCompiled++]);
                exdrSettings.UseBackupRelayRange1 = (data == 0xFFFF) ? false : true;
                if (exdrSettings.UseBackupRelayRange1) exdrSettings.BackupRelayRange1 = (Int16)data;
            }
            else
            {
                // A disabled range still skips its 8 bytes, so range 2's settings and all register
                // values stay at fixed positions.
                l_AddressCompiled += 8;
            }

            if (exdrSettings.UsePresetRange2)
            {
                data = GlobalFunctions.MakeWord(machineCode[l_AddressCompiled++], machineCode[l_AddressCompiled++]);
                exdrSettings.DrNoRange2 = (Int16)data;
                data = GlobalFunctions.MakeWord(machineCode[l_AddressCompiled++], machineCode[l_AddressCompiled++]);
                exdrSettings.QuantityRange2 = (Int16)(data / 2);
                data = GlobalFunctions.MakeWord(machineCode[l_AddressCompiled++], machineCode[l_AddressCompiled++]);
                exdrSettings.UseInitializingRelayRange2 = (data == 0xFFFF) ? false : true;
                if (exdrSettings.UseInitializingRelayRange2) exdrSettings.InitializingRelayRange2 = (Int16)data;
                data = GlobalFunctions.MakeWord(machineCode[l_AddressCompiled++], machineCode[l_AddressCompiled++]);
                exdrSettings.UseBackupRelayRange2 = (data == 0xFFFF) ? false : true;
                if (exdrSettings.UseBackupRelayRange2) exdrSettings.BackupRelayRange2 = (Int16)data;
            }
            else
            {
                l_AddressCompiled += 8;
            }

            // The register values follow both settings parts: range 1's words first, then range
            // 2's. Each display copy is set to 0.
            if (exdrSettings.UsePresetRange1)
            {
                exdrSettings.InitializeExDataRegisterRange1(exdrSettings.QuantityRange1);
                for (short i = 0; i < exdrSettings.QuantityRange1; ++i)
                {
                    data = GlobalFunctions.MakeWord(machineCode[l_AddressCompiled++], machineCode[l_AddressCompiled++]);
                    exdrSettings.ArrExDataRegistersRange1[i] = data;
                    exdrSettings.ArrDisplayExDataRegistersRange1[i] = 0;
                }
            }
            else if (exdrSettings.ArrExDataRegistersRange1.Length < exdrSettings.QuantityRange1)
            {
                // When range 1 is disabled, its array is only grown if it is shorter than the
                // quantity the new object holds.
                exdrSettings.InitializeExDataRegisterRange1(exdrSettings.QuantityRange1);
            }

            if (exdrSettings.UsePresetRange2)
            {
                exdrSettings.InitializeExDataRegisterRange2(exdrSettings.QuantityRange2);
                for (short i = 0; i < exdrSettings.QuantityRange2; ++i)
                {
                    data = GlobalFunctions.MakeWord(machineCode[l_AddressCompiled++], machineCode[l_AddressCompiled++]);
                    exdrSettings.ArrExDataRegistersRange2[i] = data;
                    exdrSettings.ArrDisplayExDataRegistersRange2[i] = 0;
                }
            }
            else if (exdrSettings.ArrExDataRegistersRange2.Length < exdrSettings.QuantityRange2)
            {
                exdrSettings.InitializeExDataRegisterRange2(exdrSettings.QuantityRange2);
            }

            // This assignment replaces the ladder's extra data register settings as a whole.
            ladder.ExDataRegisterSettings = exdrSettings;
        }

        /// <summary>
        /// Method to get the offset of exdata settings from Program Header
        /// </summary>
        /// <returns>Offset of exdata registers</returns>
        private UInt32 GetOffsetOfExDataRegisterSetting()
        {
            // The offset is made from the three header bytes at 0x1C to 0x1E with a zero top byte,
            // so it can't exceed 24 bits.
            return (UInt32)GlobalFunctions.MakeDoubleWord(0x00, programHeader[CODE_ADR_EXDR_START_OFFSET + 2],
                programHeader[CODE_ADR_EXDR_START_OFFSET + 1], programHeader[CODE_ADR_EXDR_START_OFFSET]);
        }
        #endregion

        #region Structures
        /// <summary>
        /// Structure containing Hardware code and Instruction code
        /// </summary>
        private struct InstructionCodes
        {
            //Character Key and Operation Key
            public Byte coilId;

            //unique id for instruction
            public int instructionCode;


            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="insCode"></param>
            /// <param name="insCoilType"></param>
            public InstructionCodes(Byte insCode, int insCoilType)
            {
                // Each entry pairs a coil id with a jump code. GetInstructionType matches the coil
                // id against byte 1 of an instruction whose byte 0 is zero.
                coilId = insCode;
                instructionCode = insCoilType;
            }
        }
        #endregion

        #region Code File

        /// <summary>
        /// Checks the function area settings.
        /// </summary>
        /// <param name="ladder"></param>
        /// <param name="a_SymbolTable"></param>
        public void CheckFunctionAreaSettings(ILadder ladder, ISymbolTable a_SymbolTable)
        {
        }

        /// <summary>
        /// Gets the code file size in bytes.
        /// </summary>
        /// <param name="currentProgramSize"></param>
        /// <returns></returns>
        public override long GetCodeFileSizeInBytes(int currentProgramSize)
        {
            // No bytes are added: the size given is the code file size.
            return currentProgramSize;
        }

        /// <summary>
        /// Sets the hardware code, offsets and program size into the code file header.
        /// </summary>
        /// <param name="codeFileSizeInByte"></param>
        /// <param name="codeFile"></param>
        public override void SetCodeFileSizeInBytes(long codeFileSizeInByte, ref Byte[] codeFile)
        {
            // A brick type's code file has no header: it starts with the timer information.
            if (IsFc5aBrick())
            {
                return;
            }
            // Byte 0 gets a hardware code only for D16R, D32 and D12. For any other type it keeps
            // whatever the caller put there.
            if (m_PLCType == EnumPLCTypes.FC5A_D16R)
            {
                codeFile[CODE_ADR_HARDWARE_CODE] = HW_FC5A_D16R;
            }
            else if (m_PLCType == EnumPLCTypes.FC5A_D32)
            {
                codeFile[CODE_ADR_HARDWARE_CODE] = HW_FC5A_D32;
            }
            else if (m_PLCType == EnumPLCTypes.FC5A_D12)
            {
                codeFile[CODE_ADR_HARDWARE_CODE] = HW_FC5A_D12;
            }

            // The function area starts after the 48-byte header and the two 0x200 blocks: 48 + 512
            // + 512 = 1072 (0x430). The value is written as a little-endian word at bytes 2 and 3.
            uint l_FunctionAreaOffset = (uint)(CODE_HEADER_SIZE + GetTimerInformationSize() + GetCounterInformationSize());
            codeFile[CODE_ADR_FUN_START_OFFSET] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(l_FunctionAreaOffset));
            codeFile[CODE_ADR_FUN_START_OFFSET + 1] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(l_FunctionAreaOffset));

            // The program starts after the function area, at 1072 + 192 = 1264 for book types or
            // 1072 + 1680 = 2752 for D12. It is written as three little-endian bytes at 4 to 6.
            uint l_ProgramOffset = (uint)(l_FunctionAreaOffset + GetFunctionAreaSettingsSize());
            codeFile[CODE_ADR_PROG_START_OFFSET] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(l_ProgramOffset));
            codeFile[CODE_ADR_PROG_START_OFFSET + 1] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(l_ProgramOffset));
            codeFile[CODE_ADR_PROG_START_OFFSET + 2] = GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD(l_ProgramOffset));

            // The program size is the total less all the parts in front of the program. Example: a
            // 2000-byte book file gives 2000 − 1264 = 736, stored as three bytes at 0x19 to 0x1B.
            long l_ProgramSize = codeFileSizeInByte - GetTimerInformationSize() - GetCounterInformationSize()
                - CODE_HEADER_SIZE - GetFunctionAreaSettingsSize();
            codeFile[CODE_ADR_PROG_SIZE] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD((uint)l_ProgramSize));
            codeFile[CODE_ADR_PROG_SIZE + 1] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD((uint)l_ProgramSize));
            codeFile[CODE_ADR_PROG_SIZE + 2] = GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD((uint)l_ProgramSize));

            // The firmware version code moves from function area byte 92 into header byte 1, and
            // the source byte is cleared. IsFirmwareSupportedByThisWindLDR and GetPLCSystemVersion
            // read it back from byte 1.
            codeFile[CODE_ADR_FW_VERSION] = codeFile[(int)l_FunctionAreaOffset + 92];
            codeFile[(int)l_FunctionAreaOffset + 92] = 0;
        }

        /// <summary>
        /// Gets the size of the function area settings.
        /// </summary>
        /// <returns></returns>
        public override int GetFunctionAreaSettingsSize()
        {
            int l_Size;
            // Every size and offset in this class adds this value, so the D12 type shifts the
            // program start and the CRC range by 1680 − 192 = 1488 bytes.
            if (m_PLCType == EnumPLCTypes.FC5A_D12)
            {
                l_Size = 1680;
            }
            else
            {
                l_Size = 192;
            }
            return l_Size;
        }

        /// <summary>
        /// Gets the PLC type name from the PLC type code.
        /// </summary>
        /// <param name="plcTypeCode"></param>
        /// <returns></returns>
        public override string GetPlcTypeName(int plcTypeCode)
        {
            string l_Name;
            // Only codes 21, 19 and 17 have names. Any other code gives the empty string.
            switch (plcTypeCode)
            {
                case 21:
                    l_Name = "FC5A-D16RX1";
                    break;
                case 19:
                    l_Name = "FC5A-D32X3";
                    break;
                case 17:
                    l_Name = "FC5A-D12X1E";
                    break;
                default:
                    l_Name = string.Empty;
                    break;
            }
            return l_Name;
        }

        /// <summary>
        /// Converts the mnemonic list into machine code.
        /// </summary>
        /// <param name="mnemonicList"></param>
        public override void ConvertMnemonicToMachineCode(IMnemonicList mnemonicList)
        {
            // ProcessOperand returns how many operand mnemonics follow the instruction, and adding
            // 1 steps over the instruction as well. Example: a return of 2 moves l_Index by 3. A
            // return of -1 gives 0 and stops encoding, leaving later mnemonics unencoded.
            int l_ProcessedCount = 1;
            int l_MnemonicCount = mnemonicList.GetMnemonicCount();
            int l_Index = 0;
            while (l_Index < l_MnemonicCount)
            {
                l_ProcessedCount = ProcessOperand(mnemonicList, l_Index) + 1;
                if (l_ProcessedCount < 1)
                {
                    return;
                }
                l_Index += l_ProcessedCount;
            }
        }

        /// <summary>
        /// Gets the maximum code file size in bytes.
        /// </summary>
        /// <returns></returns>
        public override long GetMaximumCodeFileSizeInByte()
        {
            // The fixed part is 1264 bytes for book types and 2752 for D12.
            long l_HeaderSize = GetTimerInformationSize() + GetCounterInformationSize() + CODE_HEADER_SIZE + GetFunctionAreaSettingsSize();
            IFunctionAreaSettings l_FunctionAreaSettings = GetFunctionAreaSettings();
            long l_MaximumSize = l_HeaderSize;
            // D12 with 128kb enabled adds 127800 program bytes, for 2752 + 127800 = 130552. Every
            // other case adds 62400, for example 1264 + 62400 = 63664 for a book type.
            if (m_PLCType == EnumPLCTypes.FC5A_D12 && l_FunctionAreaSettings.Is128kbEnabled)
            {
                l_MaximumSize += 127800L;
            }
            else
            {
                l_MaximumSize += 62400L;
            }
            return l_MaximumSize;
        }

        /// <summary>
        /// Gets the size of the jump code for comment download.
        /// </summary>
        /// <returns></returns>
        public override int GetCommentDownloadJumpCodeSize()
        {
            // The four bytes are the 33, 0 and length-word prefix that
            // GetJumpCodesForCommentDownload puts in front of comment data.
            return 4;
        }

        /// <summary>
        /// Gets the maximum size for comment download.
        /// </summary>
        /// <returns></returns>
        public override int GetMaximumSizeForCommentDownload()
        {
            // 62400 − 4 − 4 = 62392 bytes of comment data at most.
            return 62400 - GetCommentDownloadJumpCodeSize() - 4;
        }

        /// <summary>
        /// Gets the total code size for the given user program size.
        /// </summary>
        /// <param name="userProgramSize"></param>
        /// <returns></returns>
        public override long GetTotalCodeSize(long userProgramSize)
        {
            // This adds the same fixed part as GetMaximumCodeFileSizeInByte. Example: a 736-byte
            // program on a book type gives 2000.
            return userProgramSize + GetTimerInformationSize() + GetCounterInformationSize() + CODE_HEADER_SIZE + GetFunctionAreaSettingsSize();
        }

        /// <summary>
        /// Inserts the jump codes for comment download.
        /// </summary>
        /// <param name="binaryCodes"></param>
        public override void GetJumpCodesForCommentDownload(ArrayList binaryCodes)
        {
            // The count is taken before the insertions, so the length word covers only the data.
            // Only its low 16 bits are kept.
            int l_Count = binaryCodes.Count;
            binaryCodes.Insert(0, (byte)((l_Count & 0xFF00) >> 8));
            binaryCodes.Insert(0, (byte)(l_Count & 0xFF));
            binaryCodes.Insert(0, (byte)0);
            // Insertions at index 0 land in reverse order, so the block starts 33, 0, low byte,
            // high byte. Example: 300 data bytes give 33, 0, 0x2C, 0x01, which SetCommentToLadder
            // reads back.
            binaryCodes.Insert(0, (byte)33);
        }

        /// <summary>
        /// Generates the machine code of one instruction and its operands.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns>number of processed operand mnemonics, -1 on error</returns>
        private int ProcessOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic l_Mnemonic = mnemonicList.GetMnemonic(commandIndex);
            // The row is chosen from the mnemonic itself. Its template bytes become the
            // instruction's machine code before the generator fills in the operand fields.
            InstructionInfo l_InstructionInfo = GetInstructionInfo(l_Mnemonic);
            short l_MachineCodeSize = 0;
            try
            {
                // A missing row or an empty operator name returns -1, which stops
                // ConvertMnemonicToMachineCode.
                if (l_InstructionInfo == null || string.Empty == l_InstructionInfo.OperatorName)
                {
                    return -1;
                }
                l_MachineCodeSize = l_InstructionInfo.MachineCodeSize;
                // The row's template bytes are copied first. The generator calls below then
                // overwrite the operand fields inside them.
                for (int i = 0; i < l_MachineCodeSize; i++)
                {
                    l_Mnemonic.SetMachineCode(i, l_InstructionInfo.MachineCode[i]);
                }
                l_Mnemonic.MachineCodeBytes = l_MachineCodeSize;

                switch ((EnumInstructionJumpCode)l_InstructionInfo.OperatorID)
                {
                    case EnumInstructionJumpCode.LOD:
                    case EnumInstructionJumpCode.AND:
                    case EnumInstructionJumpCode.OR:
                    case EnumInstructionJumpCode.LODNOT:
                    case EnumInstructionJumpCode.LODD:
                    case EnumInstructionJumpCode.ANDD:
                    case EnumInstructionJumpCode.ORD:
                    case EnumInstructionJumpCode.GPD:
                    case EnumInstructionJumpCode.GPDNOT:
                    case EnumInstructionJumpCode.CJ:
                        // Each generator call returns how many operand mnemonics it consumed. The
                        // caller steps over that many plus the instruction.
                        return codeGeneratorFC5A.ProcessLODTypeInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID);

                    case EnumInstructionJumpCode.ANDNOT:
                    case EnumInstructionJumpCode.ORNOT:
                    case EnumInstructionJumpCode.OUT:
                    case EnumInstructionJumpCode.OUTNOT:
                    case EnumInstructionJumpCode.NOT:
                    case EnumInstructionJumpCode.ANB:
                    case EnumInstructionJumpCode.ORB:
                    case EnumInstructionJumpCode.MPS:
                    case EnumInstructionJumpCode.MRD:
                    case EnumInstructionJumpCode.MPP:
                    case EnumInstructionJumpCode.SETDT:
                    case EnumInstructionJumpCode.PTSHF:
                    case EnumInstructionJumpCode.CVUD:
                        // These instructions have no operand mnemonics, so the template bytes
                        // alone are their machine code.
                        return 0;

                    case EnumInstructionJumpCode.SETL:
                    case EnumInstructionJumpCode.STPL:
                        // nextSotNumber is passed by ref, so its value carries over from one SETL
                        // or STPL to the next during a conversion.
                        return codeGeneratorFC5A.ProcessSOTTypeInstructionOperand(mnemonicList, commandIndex, ref nextSotNumber);

                    case EnumInstructionJumpCode.TIM:
                    case EnumInstructionJumpCode.TML:
                    case EnumInstructionJumpCode.TMS:
                    case EnumInstructionJumpCode.TMH:
                    case EnumInstructionJumpCode.CNT:
                    case EnumInstructionJumpCode.CDP:
                    case EnumInstructionJumpCode.CUD:
                    case EnumInstructionJumpCode.TMR_10MS:
                    case EnumInstructionJumpCode.TMR_100MS:
                    case EnumInstructionJumpCode.TMR_1S:
                    case EnumInstructionJumpCode.TMR_01S:
                    case EnumInstructionJumpCode.TMR_SUPER_LONG:
                    case EnumInstructionJumpCode.TMRA_LONG:
                    case EnumInstructionJumpCode.TMRA_BCD:
                        // The endian flag sets the word order of 32-bit presets, matching the
                        // bit-0x10 test in the decoder. The presets are written by ref into the
                        // same timer and counter blocks the decoder reads from.
                        bool l_IsEndianUpperWord = GetFunctionAreaSettings().IsEndianUpperWord;
                        return codeGeneratorFC5A.ProcessTIMTypeInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID,
                            ref timerInformationData, ref counterInformationData, l_IsEndianUpperWord);

                    case EnumInstructionJumpCode.SFR:
                    case EnumInstructionJumpCode.SFRNOT:
                    case EnumInstructionJumpCode.CC:
                    case EnumInstructionJumpCode.CCD:
                    case EnumInstructionJumpCode.TC:
                    case EnumInstructionJumpCode.TCD:
                        // SFR and SFRNOT are encoded with the CC group here, although the decoder
                        // gives them a helper of their own.
                        return codeGeneratorFC5A.ProcessCCTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.DC:
                    case EnumInstructionJumpCode.DCD:
                        return codeGeneratorFC5A.ProcessDCTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.MOV:
                    case EnumInstructionJumpCode.MOVN:
                    case EnumInstructionJumpCode.DATA_SFT_N_BIT:
                    case EnumInstructionJumpCode.MOVD:
                        return codeGeneratorFC5A.ProcessMOVTypeInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID);

                    case EnumInstructionJumpCode.IMOV:
                    case EnumInstructionJumpCode.IMOVN:
                    case EnumInstructionJumpCode.SHFT:
                    case EnumInstructionJumpCode.SHFT_N:
                    case EnumInstructionJumpCode.S_SHFT:
                    case EnumInstructionJumpCode.S_SHFT_N:
                        return codeGeneratorFC5A.ProcessIMOVTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.BINL:
                        return codeGeneratorFC5A.ProcessICMPTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.EQ:
                    case EnumInstructionJumpCode.NEQ:
                    case EnumInstructionJumpCode.GT:
                    case EnumInstructionJumpCode.GTE:
                    case EnumInstructionJumpCode.LT:
                    case EnumInstructionJumpCode.LTE:
                    case EnumInstructionJumpCode.PI:
                    case EnumInstructionJumpCode.CMP_EQ:
                    case EnumInstructionJumpCode.CMP_NEQ:
                    case EnumInstructionJumpCode.CMP_LT:
                    case EnumInstructionJumpCode.CMP_LTE:
                    case EnumInstructionJumpCode.CMP_GT:
                    case EnumInstructionJumpCode.CMP_GTE:
                        return codeGeneratorFC5A.ProcessCMPTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.BW:
                    case EnumInstructionJumpCode.WB:
                        return codeGeneratorFC5A.ProcessSFTLTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.ROTL:
                    case EnumInstructionJumpCode.ROTR:
                    case (EnumInstructionJumpCode)1108:     // ROTLC, as FC6A pairs it
                    case (EnumInstructionJumpCode)1109:     // ROTRC
                        return codeGeneratorFC5A.ProcessROTLTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.BCD:
                    case EnumInstructionJumpCode.PBCD:
                    case EnumInstructionJumpCode.PBINL:
                    case EnumInstructionJumpCode.PBINML:
                    case EnumInstructionJumpCode.PBINS:
                    case EnumInstructionJumpCode.BINS:
                    case EnumInstructionJumpCode.DBSC:
                    case EnumInstructionJumpCode.DW_TO_BCD_8_DIGIT:
                    case EnumInstructionJumpCode.BCD_TO_DW_8_DIGIT:
                    case EnumInstructionJumpCode.WORD_TO_HEX_4:
                    case EnumInstructionJumpCode.HEX_TO_WORD_4:
                    case EnumInstructionJumpCode.DWORD_TO_HEX_8:
                    case EnumInstructionJumpCode.HEX_TO_DWORD_8:
                    case EnumInstructionJumpCode.WORD_TO_BIT_PATTERN:
                    case EnumInstructionJumpCode.BIT_TO_WORD_PATTERN:
                    case EnumInstructionJumpCode.WORD_BIT_TO_7SEG:
                    case EnumInstructionJumpCode.DWORD_TO_BIT_PATTERN:
                    case EnumInstructionJumpCode.BIT_TO_DWORD_PATTERN:
                    case EnumInstructionJumpCode.CHECKSUM_1:
                        return codeGeneratorFC5A.ProcessHexToBCDTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.WKTD:
                        return codeGeneratorFC5A.ProcessNDataSetTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.BCDLS:
                        return codeGeneratorFC5A.ProcessBCDLSTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.BIN:
                    case EnumInstructionJumpCode.NRS:
                    case EnumInstructionJumpCode.PBINC:
                    case EnumInstructionJumpCode.HTOA:
                    case EnumInstructionJumpCode.ATOB:
                    case EnumInstructionJumpCode.BTOA:
                    case EnumInstructionJumpCode.CVB_DEG:
                    case EnumInstructionJumpCode.CVD_RAD:
                    case EnumInstructionJumpCode.RADEG_E:
                    case EnumInstructionJumpCode.SALM_E:
                    case EnumInstructionJumpCode.DWORD_BIT_TO_7SEG:
                    case EnumInstructionJumpCode.BYTE_NIBBLE_SWAP_1:
                    case (EnumInstructionJumpCode)1121:     // CDISP, as FC6A pairs it
                        return codeGeneratorFC5A.ProcessHexToASCIITypeInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID);

                    case EnumInstructionJumpCode.CVDT:
                        return codeGeneratorFC5A.ProcessCVDTTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.DISP:
                        return codeGeneratorFC5A.ProcessDISPTypeInstructionOperand(mnemonicList, commandIndex, m_SymbolTable);

                    case EnumInstructionJumpCode.DGRD:
                        return codeGeneratorFC5A.ProcessDGRDTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.LJMP:
                        return codeGeneratorFC5A.ProcessLabelTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.BINML:
                    case EnumInstructionJumpCode.BINC:
                    case EnumInstructionJumpCode.DBS:
                    case EnumInstructionJumpCode.DBSL:
                    case EnumInstructionJumpCode.COR_D_IOREF:
                    case EnumInstructionJumpCode.ATONL:
                    case (EnumInstructionJumpCode)1107:     // NEG, as FC6A pairs it
                        return codeGeneratorFC5A.ProcessLJMPTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.SUM:
                        return codeGeneratorFC5A.ProcessSumTypeInstructionOprand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.TXD:
                    case EnumInstructionJumpCode.RXD:
                    case EnumInstructionJumpCode.TXD_M:
                    case EnumInstructionJumpCode.RXU_M:
                        return codeGeneratorFC5A.ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID);

                    case EnumInstructionJumpCode.ENCO:
                    case EnumInstructionJumpCode.SALM_S:
                        return codeGeneratorFC5A.ProcessENCOTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.RADEG_S:
                        return codeGeneratorFC5A.ProcessIOREFTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.WKTBL:
                        return codeGeneratorFC5A.ProcessWKTBLTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.COR_E_IOREF:
                    case EnumInstructionJumpCode.COR_D_DTIM:
                    case EnumInstructionJumpCode.COR_E_DTIM:
                    case EnumInstructionJumpCode.COR_DTIM:
                    case (EnumInstructionJumpCode)1119:     // WKCMP, as FC6A pairs it
                        return codeGeneratorFC5A.ProcessDTIMTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.JMPC:
                        return codeGeneratorFC5A.ProcessWKTIMTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.PULS0:
                    case EnumInstructionJumpCode.PULS1:
                    case EnumInstructionJumpCode.RAMP:
                        return codeGeneratorFC5A.ProcessPulsTypeInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID);

                    case EnumInstructionJumpCode.MC:
                    case EnumInstructionJumpCode.ML:
                        return codeGeneratorFC5A.ProcessEITypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.ZRN:
                        return codeGeneratorFC5A.ProcessZRNTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.RUNA_START:
                    case EnumInstructionJumpCode.RUNA_END:
                        return codeGeneratorFC5A.ProcessRUNATypeInstructionOperand(mnemonicList, commandIndex, m_SymbolTable);

                    case EnumInstructionJumpCode.PIDST:
                        return codeGeneratorFC5A.ProcessPIDTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.AVRG:
                        return codeGeneratorFC5A.ProcessAVRGTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.XYFS:
                        return codeGeneratorFC5A.ProcessXYFSTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.HSC_RFS:
                    case EnumInstructionJumpCode.HSCRF:
                        return codeGeneratorFC5A.ProcessHSCRFTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.MACRO:
                    case EnumInstructionJumpCode.FC3A_MACRO:
                    case EnumInstructionJumpCode.RUNA_INPUT:
                    case EnumInstructionJumpCode.TRIG:
                    case EnumInstructionJumpCode.TRUP:
                    case EnumInstructionJumpCode.TRIGN:
                    case EnumInstructionJumpCode.TRUPN:
                    case EnumInstructionJumpCode.PWSET:
                        // IsFc5a() is passed so that PWSET's count word is written under the same
                        // condition the decoder reads it.
                        return codeGeneratorFC5A.ProcessMACROTypeInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID, IsFc5a());

                    case EnumInstructionJumpCode.HTOB1_1S:
                    case EnumInstructionJumpCode.HTOB1_10S:
                    case EnumInstructionJumpCode.HTOB1_1M:
                    case EnumInstructionJumpCode.HTOB1_10M:
                    case EnumInstructionJumpCode.HTOB1_1H:
                    case EnumInstructionJumpCode.HTOB1_10H:
                        return codeGeneratorFC5A.ProcessLCTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.FIFOF:
                        return codeGeneratorFC5A.ProcessFIFOFTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.HOUR_METER:
                        return codeGeneratorFC5A.ProcessHourTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.STOH:
                        return codeGeneratorFC5A.ProcessSTOHTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.FIEX:
                    case EnumInstructionJumpCode.FIFO_OUT:
                        return codeGeneratorFC5A.ProcessFIEXTypeInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID);

                    case EnumInstructionJumpCode.KMTRX3A:
                        return codeGeneratorFC5A.ProcessKYMTXInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.NDSRC:
                        return codeGeneratorFC5A.ProcessNDSRCTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.TADD:
                    case EnumInstructionJumpCode.TSUB:
                        return codeGeneratorFC5A.ProcessTADDTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.PING_1:
                    case EnumInstructionJumpCode.PING_2:
                        return codeGeneratorFC5A.ProcessPINGTypeInstructionOperand(mnemonicList, commandIndex);

                    case EnumInstructionJumpCode.TEMPERATURE_CONTROL:
                        return codeGeneratorFC5A.ProcessTemparetureControlModuleInstructionOperand(mnemonicList, commandIndex);

                    // SCALE: the FC5A generator writes nothing for it; the FC6A generator's encoder (as PLCFC6ABrick
                    // pairs it) writes what its decoder reads.
                    case (EnumInstructionJumpCode)1368:
                        // A new generator of the other type is created for each such instruction.
                        // It keeps no state between calls.
                        return new FC6ABinaryCodeGenerator().ProcessScaleTypeInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID);
                    // YEAR, WEEK, FLWA, FLWP, JOG and RAMPL: likewise (ARAMP not: the FC6A encoder reads the FC6A listing, operands after the settings, where
                    // FC5A's lists the operands first and an operation mode: the FT1A generator's encoder reads that listing).
                    case (EnumInstructionJumpCode)1363:
                        return new FT1ABinaryCodeGenerator().ProcessARAMPInstructionOperand(mnemonicList, commandIndex);
                    case (EnumInstructionJumpCode)1361:
                        return new FC6ABinaryCodeGenerator().ProcessYearlyInstructionOperand(mnemonicList, commandIndex);
                    case (EnumInstructionJumpCode)1362:
                        return new FC6ABinaryCodeGenerator().ProcessWeeklyTimerInstructionOperand(mnemonicList, commandIndex);
                    case (EnumInstructionJumpCode)1369:
                        return new FC6ABinaryCodeGenerator().ProcessFLWATypeInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID);
                    case (EnumInstructionJumpCode)1370:
                        return new FC6ABinaryCodeGenerator().ProcessFLWPTypeInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID);
                    case (EnumInstructionJumpCode)1372:
                        return new FC6ABinaryCodeGenerator().ProcessJOGControlInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID);
                    case (EnumInstructionJumpCode)1600:
                        return new FC6ABinaryCodeGenerator().ProcessRAMPLInstructionOperand(mnemonicList, commandIndex, l_InstructionInfo.OperatorID);

                    // An id with no case returns -1, which stops encoding at this mnemonic.
                    default:
                        return -1;
                }
            }
            catch
            {
            }
            // Any exception thrown inside the switch is caught above and ends here with -1 as
            // well.
            return -1;
        }

        #endregion

        /// <summary>
        /// this method is used to set CRC and Sum Check Code to the code file
        /// </summary>
        /// <param name="CodeFile1">Code File</param>
        /// <param name="CodeFile2">Code File</param>
        /// <param name="CodeFileSizeInByte">code file size</param>
        public override void SetCrccOrSumcheckCode(ref Byte[] CodeFile1, ref Byte[] CodeFile2, long CodeFileSizeInByte)
        {
            // A brick code file has no header, so it gets no CRC or sum bytes.
            if (IsFc5aBrick())
            {
                return;
            }
            int l_HeaderSize, l_ExtraInformationSize;
            // The CRC starts after the header and both information blocks, at 1072. Sum checking
            // starts after the function area, at 1264 or 2752, so it covers only the program.
            l_HeaderSize = CODE_HEADER_SIZE +
                GetTimerInformationSize() + GetCounterInformationSize();
            l_ExtraInformationSize = l_HeaderSize + GetFunctionAreaSettingsSize();
            int process_prog_size = (int)(CodeFileSizeInByte - l_ExtraInformationSize);

            // The CRC covers the function area and the program. It is written little-endian at
            // bytes 7 and 8.
            UInt32 iCRC = CalculateCRCC((UInt32)l_HeaderSize,
                (UInt32)(l_HeaderSize + GetFunctionAreaSettingsSize() + process_prog_size - 1),
                ref CodeFile1, ref CodeFile2);

            CodeFile1[CODE_ADR_PROG_CRC] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(iCRC));
            CodeFile1[CODE_ADR_PROG_CRC + 1] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(iCRC));
            // A program of under 16 bytes gets a single XOR value in byte 9, and bytes 10 to 24
            // are filled with 0xFF.
            if (process_prog_size < 16)
            {
                UInt32 checkSum = CalculateSumCheck((UInt32)l_ExtraInformationSize,
                    (UInt32)(l_ExtraInformationSize + process_prog_size - 1),
                    ref CodeFile1, ref CodeFile2);
                CodeFile1[CODE_ADR_PROG_SUM] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(checkSum));
                for (int checkSumIndex = 1; (checkSumIndex < 16); checkSumIndex++)
                {
                    CodeFile1[CODE_ADR_PROG_SUM + checkSumIndex] = 0xFF;
                }
            }
            else
            {
                // Otherwise the program is split into 16 blocks, and the first one also takes the
                // remainder. Example: 100 bytes give blocks of 6, the first 6 + 4 = 10, then 15 ×
                // 6 = 90. The results go into bytes 9 to 24.
                int processBlockSize = process_prog_size / 16;
                for (int checkCount = 0; checkCount < 16; checkCount++)
                {
                    UInt32 checkSum;
                    if (0 == checkCount)
                    {
                        checkSum = CalculateSumCheck((UInt32)l_ExtraInformationSize,
                            (UInt32)(l_ExtraInformationSize + processBlockSize + process_prog_size % 16 - 1),
                            ref CodeFile1, ref CodeFile2);
                        // The start moves past each block in turn, so the 16 ranges join up
                        // without gaps or overlap.
                        l_ExtraInformationSize += processBlockSize + process_prog_size % 16;
                    }
                    else
                    {
                        checkSum = CalculateSumCheck((UInt32)l_ExtraInformationSize,
                            (UInt32)(l_ExtraInformationSize + processBlockSize - 1),
                            ref CodeFile1, ref CodeFile2);
                        l_ExtraInformationSize += processBlockSize;
                    }

                    CodeFile1[CODE_ADR_PROG_SUM + checkCount] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(checkSum));
                }
            }
        }

        /// <summary>
        /// this method is used to calculate the sum check using startaddress,endaddress and codefiles
        /// </summary>
        /// <param name="startAddress"></param>
        /// <param name="endAddress"></param>
        /// <param name="codeFile1"></param>
        /// <param name="codeFile2"></param>
        /// <returns></returns>
        public override UInt32 CalculateSumCheck(UInt32 startAddress, UInt32 endAddress,
            ref Byte[] codeFile1, ref Byte[] codeFile2)
        {
            UInt32 iSum = 0;
            UInt32 codeFileSize = (UInt32)(codeFile1.Length + codeFile2.Length);
            // The two arrays are read as one range: positions past codeFile1 continue into
            // codeFile2, and positions past both count as 0xFF. Example: with codeFile1 of 1000
            // bytes, position 1005 reads codeFile2[5].
            for (UInt32 i = startAddress; i <= endAddress; i++)
            {
                Byte bTemp;
                if (i < codeFileSize)
                {
                    bTemp = (i < (UInt32)codeFile1.Length) ? codeFile1[i] : codeFile2[i - codeFile1.Length];
                }
                else
                {
                    bTemp = 0xff;
                }
                // The bytes are combined by XOR, not added, so the result always fits in one byte.
                iSum = iSum ^ bTemp;
            }
            return (iSum);
        }

        /// <summary>
        /// this method is used to calculate the CRC between the start address and the end address of the codefiles
        /// </summary>
        /// <param name="startAddress"></param>
        /// <param name="endAddress"></param>
        /// <param name="codeFile1"></param>
        /// <param name="codeFile2"></param>
        /// <returns></returns>
        public override UInt32 CalculateCRCC(UInt32 startAddress, UInt32 endAddress,
            ref Byte[] codeFile1, ref Byte[] codeFile2)
        {
            ushort crc = 0x0;
            UInt32 codeFile1Length = (UInt32)codeFile1.Length;
            // Only codeFile1 is read. Any position at or past its length is fed as 0xFF.
            for (UInt32 i = startAddress; i <= endAddress; i++)
            {
                Byte bTemp = (i < codeFile1Length) ? codeFile1[i] : (Byte)0xff;
                CalculateCrcCCITT(bTemp, ref crc);
            }
            return crc;
        }
        /// <summary>
        /// this method is used to calculate the crc for PLC/cmar data file downloads.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="crc"></param>
        private void CalculateCrcCCITT(Byte data, ref ushort crc)
        {
            // A bitwise CRC-16 using the reflected polynomial 0x8408, the bit-reversed form of
            // 0x1021. The caller starts from 0 and applies no final XOR.
            crc = (ushort)(crc ^ data);
            for (int i = 0; i < 8; i++)
            {
                crc = (ushort)(((crc & 0x01) > 0) ? ((crc >> 1) ^ 0x8408) : (crc >> 1));
            }
            return;
        }

        /// <summary>
        /// method to get counter information size based on plc type.
        /// </summary>
        /// <returns></returns>
        public override int GetCounterInformationSize()
        {
            // 0x200 = 512 bytes, for the counter block and, below, the timer block. Both appear in
            // every offset and size sum.
            return 0x200;
        }

        /// <summary>
        /// method to get timer information side based on plc type.
        /// </summary>
        /// <returns></returns>
        public override int GetTimerInformationSize()
        {
            return 0x200;
        }

        #region Converting Machine Code to Mnemonics

        /// <summary>
        /// Validates current FC5A-32/16R1C1/16P1C1/16M1C and FC5A-D32/D16R1C1/D16S1K1 and FC5A-D12S1/D12S1 against given system version.
        /// </summary>
        /// <param name="rungElement">rung element</param>
        /// <param name="symbolTable">symbol table</param>
        /// <param name="systemVer">system version</param>
        /// <param name="errorMessage">error message</param>
        /// <returns>true for valid plc system, false for invalid plc system</returns>
        public override bool IsPlcSystemVersionValid(IRungElement rungElement, ISymbolTable symbolTable,
            int systemVer, ref String errorMessage)
        {
            bool validFlag = true;
            EnumDataTypes type = rungElement.DataType;
            // For D12, only PWSET is checked. Every other type goes through the switch on coil
            // type.
            if (m_PLCType == EnumPLCTypes.FC5A_D12)
            {
                if (rungElement.GetCoilType() == (int)EnumInstructionJumpCode.PWSET)
                {
                    // Item 7 is parsed with Int32.Parse, which throws on text that is not a
                    // number. ConvertInstruction keeps that item within 1 to 100 or 10001 to
                    // 10100.
                    if (Int32.Parse(rungElement.GetCommunicationData(7)) > 10000)
                    {
                        int regCount /* single reg gain */ = (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_V1_31;
                        if (systemVer < regCount)
                        {
                            errorMessage =
                                string.Format(resourceManager.GetMLString("PIDST_SYSTEM_VER_ERROR_MESSAGE_FC5AD12_0"), rungElement.GetMnemonicSymbol(), regCount);
                            // The method returns false right away, with the message naming the
                            // instruction and the required version.
                            return validFlag = false;
                        }
                    }
                }
                else validFlag = true;
            }
            else
            {
                switch (rungElement.GetCoilType())
                {
                    case (int)EnumInstructionJumpCode.CVUD:                 // 1315
                        {
                            validFlag = CheckSystemVerInstructions(rungElement, symbolTable, systemVer,
                                ref errorMessage, (int)EnumSystemVersion.SYSTEM_SP_SP_ROU); // 110
                            break;
                        }

                    case (int)EnumInstructionJumpCode.TXD:                  // 1090
                    case (int)EnumInstructionJumpCode.RXD:                  // 1091
                    case (int)EnumInstructionJumpCode.FC3A_MACRO:           // 1261
                        {
                            // The TXD check runs first. Then any data item containing both "(" and
                            // "V" needs the expansion module version, and the first one that fails
                            // ends the loop.
                            validFlag = CheckSystemVerTXD(rungElement, symbolTable, systemVer, ref errorMessage);
                            for (int i = 0; i < rungElement.GetCommunicationDataItemsInContainer(); i++)
                            {
                                string data1 = rungElement.GetCommunicationData(i);
                                if ((data1.Contains("(")) && (data1.Contains("V")))
                                {
                                    if (systemVer < (int)EnumSystemVersion.SYSTEM_SUPPORT_EXPANSION_MODULE)  // 200
                                    {
                                        validFlag = false;
                                        errorMessage = resourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0031");
                                        break;
                                    }
                                }
                            }

                            break;
                        }

                    case (int)EnumInstructionJumpCode.WKTD:				// 1097
                    case (int)EnumInstructionJumpCode.NRS:				// 1098
                    case (int)EnumInstructionJumpCode.PBINS:			// 1117
                    case (int)EnumInstructionJumpCode.BINS:				// 1118
                    case (int)EnumInstructionJumpCode.DATA_SFT_N_BIT:	// 1319
                    case (int)EnumInstructionJumpCode.TMR_10MS:			// 1320
                    case (int)EnumInstructionJumpCode.TMR_100MS:		// 1321
                    case (int)EnumInstructionJumpCode.TMR_1S:			// 1322
                    case (int)EnumInstructionJumpCode.TMR_01S:			// 1323
                    case (int)EnumInstructionJumpCode.TMR_SUPER_LONG:	// 1324
                    case (int)EnumInstructionJumpCode.TMRA_LONG:		// 1325
                    case (int)EnumInstructionJumpCode.TMRA_BCD:			// 1326
                    case (int)EnumInstructionJumpCode.HTOB1_1S:			// 1327
                    case (int)EnumInstructionJumpCode.HTOB1_10S:		// 1328
                    case (int)EnumInstructionJumpCode.HTOB1_1M:			// 1329
                    case (int)EnumInstructionJumpCode.HTOB1_10M:		// 1330
                    case (int)EnumInstructionJumpCode.HTOB1_1H:			// 1331
                    case (int)EnumInstructionJumpCode.HTOB1_10H:		// 1332
                    case (int)EnumInstructionJumpCode.MOVD:				// 1333
                    case (int)EnumInstructionJumpCode.FIFOF:			// 1340
                    case (int)EnumInstructionJumpCode.FIEX:				// 1341
                    case (int)EnumInstructionJumpCode.FIFO_OUT:			// 1342
                        {
                            validFlag = CheckSystemVerInstructions(rungElement, symbolTable, systemVer,
                                ref errorMessage, (int)EnumSystemVersion.SYSTEM_SUPPORT_EXPANSION_MODULE);
                            break;
                        }

                    case (int)EnumInstructionJumpCode.ATOB:             // 1115
                    case (int)EnumInstructionJumpCode.BTOA:             // 1116
                        {
                            // ATOB and BTOA are checked only for the Double type. Every other data
                            // type is valid.
                            if (type == EnumDataTypes.Double)
                            {
                                validFlag = CheckSystemVerInstwithDatatype(rungElement,
                                                   symbolTable, systemVer, ref errorMessage, (int)EnumSystemVersion.SYSTEM_SUPPORT_EXPANSION_MODULE, type);
                            }
                            else
                                validFlag = true;
                            break;
                        }

                    case (int)EnumInstructionJumpCode.MOV:              // 1052
                    case (int)EnumInstructionJumpCode.IMOV:             // 1054
                        {
                            if (type == EnumDataTypes.Float)
                            {
                                validFlag = CheckSystemVerInstwithDatatype(rungElement,
                                                   symbolTable, systemVer, ref errorMessage, (int)EnumSystemVersion.SYSTEM_SUPPORT_EXPANSION_MODULE, type);
                            }
                            else
                                validFlag = true;
                            break;
                        }

                    case (int)EnumInstructionJumpCode.BCD:				// 1101
                    case (int)EnumInstructionJumpCode.BINML:			// 1103
                    case (int)EnumInstructionJumpCode.BINC:				// 1104
                    case (int)EnumInstructionJumpCode.DBSC:             // 1131
                    case (int)EnumInstructionJumpCode.BYTE_NIBBLE_SWAP_1:   // 1343
                    case (int)EnumInstructionJumpCode.NDSRC:			// 1344
                    case (int)EnumInstructionJumpCode.TADD:				// 1345
                    case (int)EnumInstructionJumpCode.TSUB:				// 1346
                    case (int)EnumInstructionJumpCode.HOUR_METER:		// 1347
                    case (int)EnumInstructionJumpCode.SUM:				// 1348
                    case (int)EnumInstructionJumpCode.CHECKSUM_1:		// 1349
                    case (int)EnumInstructionJumpCode.STOH:				// 1350
                        {
                            validFlag = CheckSystemVerInstructions(rungElement, symbolTable, systemVer,
                                ref errorMessage, (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_HIGH_REGISTER);
                            break;
                        }

                    case (int)EnumInstructionJumpCode.CMP_EQ:   // 1334
                    case (int)EnumInstructionJumpCode.CMP_NEQ:  // 1335 
                    case (int)EnumInstructionJumpCode.CMP_LT:   // 1336
                    case (int)EnumInstructionJumpCode.CMP_LTE:  // 1337
                    case (int)EnumInstructionJumpCode.CMP_GT:   // 1338
                    case (int)EnumInstructionJumpCode.CMP_GTE:  // 1339
                        {
                            // Compare instructions are checked only when operand 0 is an SFR
                            // field. Otherwise the flag stays true.
                            if (rungElement.GetOperand(0).EnumOperandFieldType != EnumOperandFieldType.SFR)
                                break;
                            validFlag = CheckSystemVerInstwithOption(rungElement,
                                   symbolTable, systemVer, ref errorMessage, (int)EnumSystemVersion.SYSTEM_SUPPORT_EXPANSION_MODULE, type);
                            break;
                        }

                    case (int)EnumInstructionJumpCode.PWSET: // for FC5A-D16R1, FC5A-D16S1K1 and FC5AD32
                        {
                            // Apart from D12, PWSET with item 7 above 10000 needs
                            // SYSTEM_SUPPORT_WITH_MODBUS instead of SYSTEM_SUPPORT_WITH_V1_31.
                            if (Int32.Parse(rungElement.GetCommunicationData(7)) > 10000)
                            {
                                int regCount /* single reg gain */ = (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_MODBUS;
                                if (systemVer < regCount)
                                {
                                    errorMessage =
                                        string.Format(resourceManager.GetMLString("PIDST_SYSTEM_VER_ERROR_MESSAGE_FC5A_0"), rungElement.GetMnemonicSymbol(), regCount);
                                    return validFlag = false;
                                }
                            }
                            break;
                        }

                    default:
                        {
                            validFlag = true;
                            break;
                        }
                }
            }
            return validFlag;
        }

        /// <summary>
        /// this method is used to check Instruction with option plc system version for FC5AD32, FC5AD16R/S, FC5AD12S/K and FC5AD12
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="symbolTable"></param>
        /// <param name="systemVer"></param>
        /// <param name="errorMessage"></param>
        /// <param name="requiredVer"></param>
        /// <param name="data_type"></param>
        /// <returns></returns>
        private bool CheckSystemVerInstwithOption(IRungElement rungElement, ISymbolTable symbolTable, int systemVer,
            ref string errorMessage, int requiredVer, EnumDataTypes data_type)
        {
            bool mFlag = true;
            // The message shows the data type letter in parentheses followed by the tag name of
            // operand 0, for example "(F)" plus the name.
            if (systemVer < requiredVer)
            {
                string strDataType;

                switch (data_type)
                {
                    case EnumDataTypes.Word:
                        strDataType = "(W)";
                        break;
                    case EnumDataTypes.Integer:
                        strDataType = "(I)";
                        break;
                    case EnumDataTypes.Double:
                        strDataType = "(D)";
                        break;
                    case EnumDataTypes.Long:
                        strDataType = "(L)";
                        break;
                    case EnumDataTypes.Float:
                        strDataType = "(F)";
                        break;
                    default:
                        strDataType = "(?)";
                        break;
                }

                OperandStruct operand = rungElement.GetOperand(0);
                errorMessage = string.Format(resourceManager.
                    GetMLString("IDS_SYSTEM_VER_ERROR_INST_DATATYPE"), rungElement.GetMnemonicSymbol(), (strDataType +
                    symbolTable.Find(operand.AllocationNumber).GetTagName(false)), requiredVer);
                mFlag = false;
            }
            return mFlag;
        }


        /// <summary>
        /// this method is used to check Instruction with datatype for FC5AD32, FC5AD16R/S, FC5AD12S/K and FC5AD12
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="symbolTable"></param>
        /// <param name="systemVer"></param>
        /// <param name="errorMessage"></param>
        /// <param name="requiredVer"></param>
        /// <param name="data_type"></param>
        /// <returns></returns>
        private bool CheckSystemVerInstwithDatatype(IRungElement rungElement, ISymbolTable symbolTable, int systemVer,
            ref string errorMessage, int requiredVer, EnumDataTypes data_type)
        {
            bool mFlag = true;
            // Like CheckSystemVerInstwithOption, but the message carries the data type letter
            // alone and no operand name.
            if (systemVer < requiredVer)
            {
                string strDataType;

                switch (data_type)
                {
                    case EnumDataTypes.Word:
                        strDataType = "(W)";
                        break;
                    case EnumDataTypes.Integer:
                        strDataType = "(I)";
                        break;
                    case EnumDataTypes.Double:
                        strDataType = "(D)";
                        break;
                    case EnumDataTypes.Long:
                        strDataType = "(L)";
                        break;
                    case EnumDataTypes.Float:
                        strDataType = "(F)";
                        break;
                    default:
                        strDataType = "(?)";
                        break;
                }
                errorMessage = string.Format(resourceManager.
                    GetMLString("IDS_SYSTEM_VER_ERROR_INST_DATATYPE"), rungElement.GetMnemonicSymbol(), strDataType, requiredVer);
                mFlag = false;
            }
            return mFlag;
        }


        /// <summary>
        /// this method is used to check TXD system version for FC5AD32, FC5AD16R/S, FC5AD12S/K and FC5AD12
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="symbolTable"></param>
        /// <param name="systemVer"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool CheckSystemVerTXD(IRungElement rungElement, ISymbolTable symbolTable, int systemVer,
            ref string errorMessage)
        {
            bool mflag = true;

            // Below SYSTEM_SP_SP_ROU, operand 0's tag name is parsed as a port number, and any
            // port above 2 fails. Example: 3 gives the error. A name that is not a number makes
            // Convert.ToInt32 throw.
            if (systemVer < (int)EnumSystemVersion.SYSTEM_SP_SP_ROU)
            {
                OperandStruct opStruct = rungElement.GetOperand(0);
                int conType = Convert.ToInt32(symbolTable.Find(opStruct.AllocationNumber).GetTagName(false));
                if (conType > 2)
                {
                    errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST"),
                        rungElement.GetMnemonicSymbol(), (int)EnumSystemVersion.SYSTEM_SP_SP_ROU);
                    mflag = false;
                }
            }

            return mflag;
        }
        #endregion

        #region Firmware and Protection

        /// <summary>
        /// Whether the firmware of the program is supported by this software.
        /// </summary>
        /// <param name="programEditor"></param>
        /// <returns></returns>
        public override bool IsFirmwareSupportedByThisWindLDR(IProgramEditor programEditor)
        {
            bool l_Supported = false;
            // The code is in byte 1, where SetCodeFileSizeInBytes moved it. Any code up to 0x0B is
            // supported. Example: 0x0C gives false.
            byte l_FirmwareVersion = ProgramHeader[CODE_ADR_FW_VERSION];
            if (FC5A_BOOK_SUPPORTED_FW_VER_CODE >= l_FirmwareVersion)
            {
                l_Supported = true;
            }
            return l_Supported;
        }

        /// <summary>
        /// Checks the protection mode of the user program.
        /// </summary>
        /// <param name="programEditor"></param>
        /// <returns>0: no protection, 1: password protected, 2: prohibited</returns>
        public override int CheckProtectionMode(IProgramEditor programEditor)
        {
            int l_Mode = 0;
            // The settings are read through the editor's PLC, not from this instance.
            IFunctionAreaSettings l_FunctionAreaSettings = programEditor.GetPlc().GetFunctionAreaSettings();
            if (l_FunctionAreaSettings.GetReadProtectProgram() == ProtectProgramMode.PasswordProtected)
            {
                // A password protected program stores its protect code in ProtectionPassword as a
                // side effect of the check.
                ProtectionPassword = l_FunctionAreaSettings.GetUserProgramProtectCodeAsString();
                l_Mode = 1;
            }
            if (l_FunctionAreaSettings.GetReadProtectProgram() == ProtectProgramMode.ReadProhibited)
            {
                l_Mode = 2;
            }
            return l_Mode;
        }

        /// <summary>
        /// Whether the PLC supports the key matrix.
        /// </summary>
        /// <returns></returns>
        public override bool IsKeyMatrixSupported()
        {
            return true;
        }

        /// <summary>
        /// Gets the mnemonic operand from the machine code.
        /// </summary>
        /// <param name="machineCode"></param>
        /// <param name="index"></param>
        /// <param name="addSize"></param>
        /// <param name="datatype"></param>
        /// <returns></returns>
        public override string GetMnemonicOperand(Byte[] machineCode, int index, ref int addSize, int datatype = 0)
        {
            // All operand decoding goes through the generator the constructor created. For types
            // outside the constructor's list, this field is left as the base class has it.
            return codeGeneratorFC5A.GetMnemonicOperand(machineCode, index, ref addSize, datatype);
        }

        /// <summary>
        /// Converts the Modbus master instruction.
        /// </summary>
        /// <param name="program"></param>
        /// <returns></returns>
        public override bool ConvertModbusMasterInstruction(IProgramEditor program)
        {
            // The keys are the function types the decoder put in, 2 to 10. After sorting,
            // l_UsedFlags lines up with them in ascending order.
            ArrayList l_FunctionTypes = new ArrayList(program.GetModbusInfo().Keys);
            l_FunctionTypes.Sort();
            bool[] l_UsedFlags = new bool[l_FunctionTypes.Count];
            for (int i = 0; i < l_FunctionTypes.Count; i++)
            {
                int functionType = (int)l_FunctionTypes[i];
                l_UsedFlags[i] = IsModbusMaserUsed(functionType, program.GetPlc().GetFunctionAreaSettings());
            }
            // Without function area bytes, the flags are computed but nothing is converted, and
            // true is returned.
            if (GetFunctionAreaSettings().GetFunctionAreaByteArray() == null)
            {
                return true;
            }
            return codeGeneratorFC5A.ConvertModbusMasterInstruction(program, l_UsedFlags);
        }

        #endregion

        #region Instruction Conversion

        /// <summary>
        /// Converts an instruction of another PLC type to this PLC type.
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="strMessage"></param>
        /// <param name="symbolTable"></param>
        /// <param name="oldPLCType"></param>
        /// <returns>converted rung element or null</returns>
        public override IRungElement ConvertInstruction(IRungElement rungElement, ref string strMessage,
            ISymbolTable symbolTable, EnumPLCTypes oldPLCType)
        {
            IRungElement l_NewElement = null;
            IConfigurationManager l_ConfigurationManager = ConfigurationManager.Instance;
            int l_CoilType = rungElement.GetCoilType();

            // Any coil type without a case returns null, meaning the instruction needs no
            // conversion here.
            switch (l_CoilType)
            {
                case (int)EnumInstructionJumpCode.ZRN:
                    {
                        l_NewElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        // The new ZRN has four operands. Operands 0 and 1 are copied, and operands
                        // 2 and 3 come from different positions in the old element depending on
                        // the old type's ZRN modes.
                        l_NewElement.SetOperandList(new List<OperandStruct>(4));
                        l_NewElement.SetOperand(0, rungElement.GetOperand(0));
                        l_NewElement.SetOperand(1, rungElement.GetOperand(1));
                        List<EnumSupportedModesForZRN> l_Modes = PLCTypeDependentFunctionality.GetInstance(oldPLCType).GetSupportedModeListForZRN();
                        // If the old type has only Mode0, operands 2 and 3 are copied unchanged
                        // and no message is set. Every other path sets IDS_CONV_INST_MESSAGE_006.
                        if (1 == l_Modes.Count && l_Modes.Contains(EnumSupportedModesForZRN.Mode0))
                        {
                            l_NewElement.SetOperand(2, rungElement.GetOperand(2));
                            l_NewElement.SetOperand(3, rungElement.GetOperand(3));
                        }
                        else if (1 == l_Modes.Count && l_Modes.Contains(EnumSupportedModesForZRN.Mode2))
                        {
                            l_NewElement.SetOperand(2, rungElement.GetOperand(3));
                            l_NewElement.SetOperand(3, rungElement.GetOperand(4));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        else if ("1" == rungElement.GetCommunicationData(10))
                        {
                            l_NewElement.SetOperand(2, rungElement.GetOperand(2));
                            l_NewElement.SetOperand(3, rungElement.GetOperand(3));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        else
                        {
                            // Communication data item 0 equal to "1" takes old operands 3 and 5.
                            // Any other value takes 3 and 4.
                            if ("1" == rungElement.GetCommunicationData(0))
                            {
                                l_NewElement.SetOperand(2, rungElement.GetOperand(3));
                                l_NewElement.SetOperand(3, rungElement.GetOperand(5));
                            }
                            else
                            {
                                l_NewElement.SetOperand(2, rungElement.GetOperand(3));
                                l_NewElement.SetOperand(3, rungElement.GetOperand(4));
                            }
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        break;
                    }

                case (int)EnumInstructionJumpCode.PULS0:
                    {
                        l_NewElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        l_NewElement.SetOperand(0, rungElement.GetOperand(0));
                        l_NewElement.SetOperand(1, rungElement.GetOperand(1));
                        List<EnumSupportedModesForPULS> l_Modes = PLCTypeDependentFunctionality.GetInstance(oldPLCType).GetSupportedModeListForPULS();
                        // If the old type has only Mode1, old operand 2 is kept. Only Mode2 takes
                        // old operand 3. Otherwise item 0 equal to "1" keeps operand 2, and any
                        // other value takes operand 3.
                        if (1 == l_Modes.Count && l_Modes.Contains(EnumSupportedModesForPULS.Mode1))
                        {
                            l_NewElement.SetOperand(2, rungElement.GetOperand(2));
                        }
                        else if (1 == l_Modes.Count && l_Modes.Contains(EnumSupportedModesForPULS.Mode2))
                        {
                            l_NewElement.SetOperand(2, rungElement.GetOperand(3));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        else
                        {
                            if ("1" == rungElement.GetCommunicationData(0))
                            {
                                l_NewElement.SetOperand(2, rungElement.GetOperand(2));
                            }
                            else
                            {
                                l_NewElement.SetOperand(2, rungElement.GetOperand(3));
                            }
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        break;
                    }

                case (int)EnumInstructionJumpCode.PULS1:
                    {
                        l_NewElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        l_NewElement.SetOperand(0, rungElement.GetOperand(0));
                        l_NewElement.SetOperand(1, rungElement.GetOperand(1));
                        List<EnumSupportedModesForPWM> l_Modes = PLCTypeDependentFunctionality.GetInstance(oldPLCType).GetSupportedModeListForPWM();
                        // If the old type has exactly one PWM mode and it is Mode1, Mode2 or
                        // Mode3, old operand 2 is kept.
                        if (1 == l_Modes.Count)
                        {
                            if (l_Modes.Contains(EnumSupportedModesForPWM.Mode3) || l_Modes.Contains(EnumSupportedModesForPWM.Mode2) ||
                                l_Modes.Contains(EnumSupportedModesForPWM.Mode1))
                            {
                                l_NewElement.SetOperand(2, rungElement.GetOperand(2));
                                // This break leaves the whole switch, so no message is set for
                                // those single modes.
                                break;
                            }
                        }
                        if (1 == l_Modes.Count && l_Modes.Contains(EnumSupportedModesForPWM.Mode4))
                        {
                            l_NewElement.SetOperand(2, rungElement.GetOperand(3));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        else
                        {
                            // Item 6 other than "0" keeps operand 2. "0" takes operand 3.
                            if ("0" != rungElement.GetCommunicationData(6))
                            {
                                l_NewElement.SetOperand(2, rungElement.GetOperand(2));
                            }
                            else
                            {
                                l_NewElement.SetOperand(2, rungElement.GetOperand(3));
                            }
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        break;
                    }

                case (int)EnumInstructionJumpCode.RAMP:
                    {
                        l_NewElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        l_NewElement.SetOperand(0, rungElement.GetOperand(0));
                        l_NewElement.SetOperand(1, rungElement.GetOperand(1));
                        List<EnumSupportedModesForRAMP> l_Modes = PLCTypeDependentFunctionality.GetInstance(oldPLCType).GetSupportedModeListForRAMP();
                        // The same pattern as PULS0, with RAMP's own mode list: only Mode0 keeps
                        // operand 2 and needs no message.
                        if (1 == l_Modes.Count && l_Modes.Contains(EnumSupportedModesForRAMP.Mode0))
                        {
                            l_NewElement.SetOperand(2, rungElement.GetOperand(2));
                        }
                        else if (1 == l_Modes.Count && l_Modes.Contains(EnumSupportedModesForRAMP.Mode2))
                        {
                            l_NewElement.SetOperand(2, rungElement.GetOperand(3));
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        else
                        {
                            if ("1" == rungElement.GetCommunicationData(0))
                            {
                                l_NewElement.SetOperand(2, rungElement.GetOperand(2));
                            }
                            else
                            {
                                l_NewElement.SetOperand(2, rungElement.GetOperand(3));
                            }
                            strMessage = string.Format(resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
                        }
                        break;
                    }

                case (int)EnumInstructionJumpCode.OLD_SFTL:
                case (int)EnumInstructionJumpCode.OLD_SFTR:
                    {
                        int l_NewCoilType;
                        if (rungElement.GetCoilType() == (int)EnumInstructionJumpCode.OLD_SFTL)
                        {
                            l_NewCoilType = (int)EnumInstructionJumpCode.BW;
                        }
                        else
                        {
                            l_NewCoilType = (int)EnumInstructionJumpCode.WB;
                        }
                        // Null is returned if the current PLC does not accept the new coil, so the
                        // instruction is not converted.
                        if (!l_ConfigurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, l_NewCoilType))
                        {
                            return null;
                        }
                        l_NewElement = Rung.NewRungElementFromCoilType(l_NewCoilType, rungElement.GetStartPosition(0), symbolTable);
                        l_NewElement.SetOperand(1, rungElement.GetOperand(1));
                        // Operand 2 is a constant 0. Operand 3 is a constant 32 for Double or 16
                        // for Word, and any other data type leaves it unset. Old operand 2 moves
                        // to operand 4.
                        l_NewElement.SetOperand(2, Rung.GetNewConstantOperand(0, symbolTable));
                        if (rungElement.DataType == EnumDataTypes.Double)
                        {
                            l_NewElement.SetOperand(3, Rung.GetNewConstantOperand(32, symbolTable));
                        }
                        else if (rungElement.DataType == EnumDataTypes.Word)
                        {
                            l_NewElement.SetOperand(3, Rung.GetNewConstantOperand(16, symbolTable));
                        }
                        l_NewElement.SetOperand(4, rungElement.GetOperand(2));
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        break;
                    }

                case (int)EnumInstructionJumpCode.SHFT:
                case (int)EnumInstructionJumpCode.SHFT_N:
                    {
                        int l_NewCoilType;
                        if (rungElement.GetCoilType() == (int)EnumInstructionJumpCode.SHFT)
                        {
                            l_NewCoilType = (int)EnumInstructionJumpCode.S_SHFT;
                        }
                        else
                        {
                            l_NewCoilType = (int)EnumInstructionJumpCode.S_SHFT_N;
                        }
                        if (!l_ConfigurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, l_NewCoilType))
                        {
                            return null;
                        }
                        l_NewElement = Rung.NewRungElementFromCoilType(l_NewCoilType, rungElement.GetStartPosition(0), symbolTable);
                        // Operands 1 to 4 are copied one-to-one, and operand 0 keeps what the new
                        // element was created with.
                        for (int i = 0; i < 4; i++)
                        {
                            l_NewElement.SetOperand(i + 1, rungElement.GetOperand(i + 1));
                        }
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        break;
                    }

                case (int)EnumInstructionJumpCode.OLD_BCDLS:
                    {
                        if (!l_ConfigurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, (int)EnumInstructionJumpCode.BCDLS))
                        {
                            return null;
                        }
                        l_NewElement = Rung.NewRungElementFromCoilType((int)EnumInstructionJumpCode.BCDLS, rungElement.GetStartPosition(0), symbolTable);
                        for (int i = 0; i < 2; i++)
                        {
                            l_NewElement.SetOperand(i + 1, rungElement.GetOperand(i + 1));
                        }
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        break;
                    }

                case (int)EnumInstructionJumpCode.OLD_PID:
                    {
                        // Null is returned only if the current PLC accepts neither the old PID
                        // coil nor PIDST.
                        if (!l_ConfigurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, (int)EnumInstructionJumpCode.OLD_PID) &&
                            !l_ConfigurationManager.ValidateCoil(GlobalFunctions.CurrentPLC, (int)EnumInstructionJumpCode.PIDST))
                        {
                            return null;
                        }
                        l_NewElement = Rung.NewRungElementFromCoilType((int)EnumInstructionJumpCode.PIDST, rungElement.GetStartPosition(0), symbolTable);
                        // Operand 0 becomes the range "0-4095" with the Integer data type, and old
                        // operands 1 to 5 are copied.
                        l_NewElement.SetOperand(0, Rung.GetNewOperand("0-4095", symbolTable, EnumOperandFieldType.Range));
                        l_NewElement.DataType = EnumDataTypes.Integer;
                        for (int i = 0; i < 5; i++)
                        {
                            l_NewElement.SetOperand(i + 1, rungElement.GetOperand(i + 1));
                        }
                        strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        break;
                    }

                case (int)EnumInstructionJumpCode.OLD_CMP_EQ:
                case (int)EnumInstructionJumpCode.OLD_CMP_NEQ:
                case (int)EnumInstructionJumpCode.OLD_CMP_LT:
                case (int)EnumInstructionJumpCode.OLD_CMP_LTE:
                case (int)EnumInstructionJumpCode.OLD_CMP_GT:
                case (int)EnumInstructionJumpCode.OLD_CMP_GTE:
                    {
                        // For any other current type, no new element is made and null is returned.
                        if (PLC.IsFc5aBrick(GlobalFunctions.PLCType) || PLC.IsFc5aBook(GlobalFunctions.PLCType))
                        {
                            // This relies on the old and new compare members having the same order
                            // with consecutive values. Example: OLD_CMP_LT − OLD_CMP_EQ = 2 maps
                            // to CMP_EQ + 2, which is CMP_LT.
                            int l_Offset = rungElement.GetCoilType() - (int)EnumInstructionJumpCode.OLD_CMP_EQ;
                            l_NewElement = Rung.NewRungElementFromCoilType((int)EnumInstructionJumpCode.CMP_EQ + l_Offset,
                                rungElement.GetStartPosition(0), symbolTable);
                            if (l_NewElement != null)
                            {
                                l_NewElement.DataType = rungElement.DataType;
                                // Operands 1 to 3 and repeat flags 0 to 2 are copied side by side.
                                for (int i = 1; i < 4; i++)
                                {
                                    l_NewElement.SetOperand(i, rungElement.GetOperand(i));
                                    l_NewElement.SetRepeatFlag(i - 1, rungElement.GetRepeatFlag(i - 1));
                                }
                                // If operand 1 or 2 repeats and operand 3 does not, operand 0
                                // becomes the AND field.
                                if (rungElement.GetRepeatFlag(1) || rungElement.GetRepeatFlag(2))
                                {
                                    if (!rungElement.GetRepeatFlag(3))
                                    {
                                        l_NewElement.SetOperand(0, Rung.GetNewOperand(resourceManager.GetMLString("IDS_AND"),
                                            symbolTable, EnumOperandFieldType.AND));
                                    }
                                }
                                l_NewElement.SetOperand(4, rungElement.GetOperand(4));
                            }
                            strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        }
                        break;
                    }

                case (int)EnumInstructionJumpCode.OLD_FIFOF:
                case (int)EnumInstructionJumpCode.OLD_FIEX:
                case (int)EnumInstructionJumpCode.OLD_FIFO_OUT:
                    {
                        // Outside the types IsFC5A accepts, null is returned.
                        if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                        {
                            int l_NewCoilType;
                            switch (rungElement.GetCoilType())
                            {
                                case (int)EnumInstructionJumpCode.OLD_FIEX:
                                    l_NewCoilType = (int)EnumInstructionJumpCode.FIEX;
                                    break;
                                case (int)EnumInstructionJumpCode.OLD_FIFO_OUT:
                                    l_NewCoilType = (int)EnumInstructionJumpCode.FIFO_OUT;
                                    break;
                                default:
                                    l_NewCoilType = (int)EnumInstructionJumpCode.FIFOF;
                                    break;
                            }
                            l_NewElement = Rung.NewRungElementFromCoilType(l_NewCoilType, rungElement.GetStartPosition(0), symbolTable);
                            if (l_NewElement != null)
                            {
                                int l_NoOfOperands = rungElement.GetNoOfOperands();
                                // Every operand is copied. Repeat flags are copied from operand 1
                                // on, flag i − 1 with operand i.
                                for (int i = 0; i < l_NoOfOperands; i++)
                                {
                                    l_NewElement.SetOperand(i, rungElement.GetOperand(i));
                                    if (i > 0)
                                        l_NewElement.SetRepeatFlag(i - 1, rungElement.GetRepeatFlag(i - 1));
                                }
                            }
                            strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                        }
                        break;
                    }

                case (int)EnumInstructionJumpCode.OLD_SUM:
                    {
                        if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                        {
                            l_NewElement = Rung.NewRungElementFromCoilType((int)EnumInstructionJumpCode.SUM, rungElement.GetStartPosition(0), symbolTable);
                            if (l_NewElement != null)
                            {
                                string l_StartAllocation = symbolTable.GetAllocationNumber(rungElement.GetOperand(1).AllocationNumber);
                                string l_EndAllocation = symbolTable.GetAllocationNumber(rungElement.GetOperand(2).AllocationNumber);
                                MonitorOperand l_StartOperand = new MonitorOperand(l_StartAllocation);
                                MonitorOperand l_EndOperand = new MonitorOperand(l_EndAllocation);
                                // The end operand becomes a quantity only if both names resolve,
                                // are of the same type and the start is not after the end.
                                // Example: D10 to D19 gives 10. Otherwise all four operands are
                                // copied as they are.
                                if (!string.IsNullOrEmpty(l_StartAllocation) && !string.IsNullOrEmpty(l_EndAllocation) &&
                                    l_StartOperand.OperandType == l_EndOperand.OperandType &&
                                    l_StartOperand.AllocationNumber <= l_EndOperand.AllocationNumber)
                                {
                                    OperandStruct l_QuantityOperand = rungElement.GetOperand(2);
                                    l_QuantityOperand.AllocationNumber = Convert.ToString(l_EndOperand.AllocationNumber - l_StartOperand.AllocationNumber + 1);
                                    l_QuantityOperand.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
                                    // A constant symbol for the quantity is added to the table if
                                    // none exists yet.
                                    ISymbol l_Symbol = symbolTable.Find(l_QuantityOperand.AllocationNumber, EnumOperandFieldType.ConstantType, true);
                                    if (l_Symbol == null)
                                    {
                                        l_Symbol = new Symbol(l_QuantityOperand.AllocationNumber, string.Empty, l_QuantityOperand.AllocationNumber, true, -1);
                                        l_Symbol.SetSymbolType(EnumOperandFieldType.ConstantType);
                                        symbolTable.Add(l_Symbol);
                                    }
                                    l_NewElement.SetOperand(0, rungElement.GetOperand(0));
                                    l_NewElement.SetOperand(1, rungElement.GetOperand(1));
                                    l_NewElement.SetOperand(2, l_QuantityOperand);
                                    l_NewElement.SetOperand(3, rungElement.GetOperand(3));
                                }
                                else
                                {
                                    l_NewElement.SetOperand(0, rungElement.GetOperand(0));
                                    l_NewElement.SetOperand(1, rungElement.GetOperand(1));
                                    l_NewElement.SetOperand(2, rungElement.GetOperand(2));
                                    l_NewElement.SetOperand(3, rungElement.GetOperand(3));
                                }
                                strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
                            }
                        }
                        break;
                    }

                case (int)EnumInstructionJumpCode.PWSET:
                    {
                        // Item 7 is changed on the element itself and null is returned. Values
                        // under 1, or text that is not a number, become "1". 101 to 10000 and
                        // values above 10100 become "100". 1 to 100 and 10001 to 10100 stay as
                        // they are. Example: 5000 becomes "100".
                        int l_DataIndex = 7;
                        int l_Value = 0;
                        int.TryParse(rungElement.GetCommunicationData(l_DataIndex), out l_Value);
                        if (l_Value < 1)
                        {
                            rungElement.SetCommunicationData(l_DataIndex, "1");
                        }
                        else if (1 <= l_Value && l_Value <= 100)
                        {
                            rungElement.SetCommunicationData(l_DataIndex, l_Value.ToString());
                        }
                        else if (100 < l_Value && l_Value < 10001)
                        {
                            rungElement.SetCommunicationData(l_DataIndex, "100");
                        }
                        else if (10001 <= l_Value && l_Value <= 10100)
                        {
                            rungElement.SetCommunicationData(l_DataIndex, l_Value.ToString());
                        }
                        else
                        {
                            rungElement.SetCommunicationData(l_DataIndex, "100");
                        }
                        break;
                    }

                case (int)EnumInstructionJumpCode.TXD:
                case (int)EnumInstructionJumpCode.RXD:
                    {
                        l_NewElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        if (l_NewElement != null)
                        {
                            int l_NoOfOperands = rungElement.GetNoOfOperands();
                            for (int i = 0; i < l_NoOfOperands; i++)
                            {
                                l_NewElement.SetOperand(i, rungElement.GetOperand(i));
                            }
                            int l_NoOfData = rungElement.GetCommunicationDataItemsInContainer();
                            for (int i = 0; i < l_NoOfData; i++)
                            {
                                l_NewElement.SetCommunicationData(i, rungElement.GetCommunicationData(i));
                            }
                            // The port comes from operand 0's tag name. A missing or non-numeric
                            // name leaves it at 0, which then fails the range check when the first
                            // port number is above 0.
                            int l_PortNumber = 0;
                            if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))))
                            {
                                int.TryParse(symbolTable.Find(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))).GetTagName(false), out l_PortNumber);
                            }
                            int l_NoOfPorts = ConfigurationManager.Instance.GetNoOfCommPorts(rungElement.GetCoilType());
                            // A port above the coil's port count, or below the type's first port,
                            // sets a message naming the port. The element is still returned.
                            if (l_PortNumber > l_NoOfPorts || l_PortNumber < PLC.Get1stPortNumber(GlobalFunctions.PLCType))
                            {
                                string l_Format = resourceManager.GetMLString("CONVERSION_ERROR_023");
                                strMessage = string.Format(l_Format, l_PortNumber, l_PortNumber);
                            }
                        }
                        break;
                    }

                case (int)EnumInstructionJumpCode.FC3A_MACRO:
                    {
                        l_NewElement = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
                        if (l_NewElement != null)
                        {
                            int l_NoOfOperands = rungElement.GetNoOfOperands();
                            for (int i = 0; i < l_NoOfOperands; i++)
                            {
                                l_NewElement.SetOperand(i, rungElement.GetOperand(i));
                            }
                            // The macro read/write and starting type settings are carried over
                            // along with the operands.
                            l_NewElement.MacroReadWrite = rungElement.MacroReadWrite;
                            l_NewElement.MacroStartingType = rungElement.MacroStartingType;
                            string l_Connection = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0));
                            // A server or client connection string gives a message only when the
                            // current type is not D12. Any other operand 0 is checked as a port
                            // number, as for TXD.
                            if (GlobalFunctions.IsValidServerConnectionString(l_Connection) || GlobalFunctions.IsValidClientConnectionString(l_Connection))
                            {
                                if (GlobalFunctions.PLCType != EnumPLCTypes.FC5A_D12)
                                {
                                    string l_Instruction = rungElement.GetMnemonicSymbol() + " " + l_Connection;
                                    strMessage = string.Format(resourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_1"), l_Instruction);
                                }
                            }
                            else
                            {
                                int l_PortNumber = 0;
                                if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))))
                                {
                                    int.TryParse(symbolTable.Find(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))).GetTagName(false), out l_PortNumber);
                                }
                                int l_NoOfPorts = ConfigurationManager.Instance.GetNoOfCommPorts(rungElement.GetCoilType());
                                if (l_PortNumber > l_NoOfPorts || l_PortNumber < PLC.Get1stPortNumber(GlobalFunctions.PLCType))
                                {
                                    string l_Format = resourceManager.GetMLString("CONVERSION_ERROR_CWRD1_CWWT1");
                                    strMessage = string.Format(l_Format, l_PortNumber, l_PortNumber);
                                }
                            }
                        }
                        break;
                    }

                case (int)EnumInstructionJumpCode.RUNA_START:
                case (int)EnumInstructionJumpCode.RUNA_END:
                    // RUNA is not converted. Only the message is set, and null is returned.
                    strMessage = resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_002");
                    break;

                default:
                    return null;
            }
            return l_NewElement;
        }

        #endregion

        /// <summary>
        /// Whether the PLC supports Ex.Data Register Settings or not
        /// </summary>
        /// <returns>true or false</returns>
        public override bool IsExDataRegisterSettings()
        {
            return true;
        }

        #region Modbus
        /// <summary>
        /// Validation of Communication Operand
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programID"></param>
        /// <param name="rungElement"></param>
        /// <param name="rungIndex"></param>
        /// <param name="symbolTable"></param>
        /// <param name="errorMessage">error message</param>
        /// <returns>true for valid operand, false for invalid operand</returns>
        public override bool ValidateCommunicationOperand(string programName, int programID,
            IRungElement rungElement, int rungIndex, ISymbolTable symbolTable, ref String errorMessage)
        {
            bool validFlag = true;
            int instructionCodeID = rungElement.GetCoilType();

            switch (instructionCodeID)
            {
                case (int)EnumInstructionJumpCode.TXD:
                case (int)EnumInstructionJumpCode.RXD:
                case (int)EnumInstructionJumpCode.TXD_M:
                case (int)EnumInstructionJumpCode.RXU_M:
                    int cnt = rungElement.GetCommunicationDataItemsInContainer();
                    // Every data item is checked. Each failure adds its own error to the message
                    // list, errorMessage keeps the last one, and the loop goes on.
                    for (int i = 0; i < cnt; ++i)
                    {
                        string col = ValidateTXDRXD(instructionCodeID, rungElement.GetCommunicationData(i));
                        if (!String.IsNullOrEmpty(col))
                        {
                            errorMessage = col;
                            IError error = new WindLDR.MessageHandler.Error();
                            error.ProgramID = programID;
                            error.ProgramName = programName;
                            error.RungIndex = rungIndex;
                            error.ErrorPositionOnRung = rungElement.StartPosition;
                            error.ErrorMessage = errorMessage;
                            error.RungElementID = rungElement.ID;
                            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                            validFlag = false;
                        }
                    }
                    break;
                case ((int)EnumInstructionJumpCode.TRIG):
                case ((int)EnumInstructionJumpCode.TRUP):
                case ((int)EnumInstructionJumpCode.TRIGN):
                case ((int)EnumInstructionJumpCode.TRUPN):
                    // The element is cast to PulseMacro. A failed check adds one error and returns
                    // false at once.
                    if (!((PulseMacro)rungElement).ValidateValues(ref errorMessage))
                    {
                        IError error = new WindLDR.MessageHandler.Error();
                        error.ProgramID = programID;
                        error.ProgramName = programName;
                        error.ErrorMessage = errorMessage;
                        error.ErrorPositionOnRung = rungElement.StartPosition;
                        error.RungIndex = rungIndex;
                        error.RungElementID = rungElement.ID;
                        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                        return false;
                    }
                    break;
                case ((int)EnumInstructionJumpCode.PWSET):
                    if (!((PIDST)rungElement).ValidateValues(ref errorMessage))
                    {
                        IError error = new WindLDR.MessageHandler.Error();
                        error.ProgramID = programID;
                        error.ProgramName = programName;
                        error.ErrorMessage = errorMessage;
                        error.ErrorPositionOnRung = rungElement.StartPosition;
                        error.RungIndex = rungIndex;
                        error.RungElementID = rungElement.ID;
                        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                        return false;
                    }
                    break;

                default:
                    validFlag = true;
                    break;
            }

            return validFlag;
        }

        /// <summary>
        /// Validate TXD and RXD instructions
        /// </summary>
        /// <param name="coilType">instruction coil type</param>
        /// <param name="S1Data">S1 data</param>
        /// <returns>empty string for valid S1Data else error message</returns>
        public override string ValidateTXDRXD(int coilType, string S1Data)
        {
            string errMessage = string.Empty;
            // An empty string makes S1Data[0] throw. A first character other than '(', '<' or '#'
            // is accepted without further checks.
            switch (S1Data[0])
            {
                case '(':
                case '<':
                    break;
                case '#':
                    // A '#' value is refused only for the transmit forms. For RXD and RXU_M it is
                    // valid.
                    if (((int)EnumInstructionJumpCode.TXD == coilType) ||
                        ((int)EnumInstructionJumpCode.TXD_M == coilType))
                    {
                        errMessage = resourceManager.
                            GetMLString("IDS_WINDLDR_MESSAGE_0032");
                    }
                    return errMessage;
                default:
                    return string.Empty;
            }

            // A '(' value is refused for the transmit forms. For the receive forms it goes on to
            // the length check.
            if (S1Data[0] == '(')
            {
                if (((int)EnumInstructionJumpCode.TXD == coilType) ||
                    ((int)EnumInstructionJumpCode.TXD_M == coilType))
                {
                    errMessage = resourceManager.
                        GetMLString("IDS_WINDLDR_MESSAGE_0033");
                    return errMessage;
                }
            }

            // Values of up to 6 characters are accepted without an operand check.
            if (S1Data.Length <= 6)
            {
                return errMessage;
            }

            // The operand is the text from position 1 up to the first space, so a space must
            // follow it. Example: "<D100 ..." checks D100.
            MonitorOperand monOperand = new MonitorOperand(
                S1Data.Substring(1, S1Data.IndexOf(" ") - 1));
            if (!monOperand.IsValidOperandRange(EnumDataTypes.NoDataType, 0))
            {
                errMessage = string.Format(resourceManager.
                    GetMLString("IDS_TXD_S1_INVALID"), monOperand.OperandString);
            }
            return errMessage;
        }
        #endregion

        #region Comment Editor
        /// <summary>
        /// get number of operand types for comment editor
        /// </summary>
        /// <param name="plcType"></param>
        /// <returns></returns>
        public override int GetNumberOfOperandTypesForCommentEditor(EnumPLCTypes plcType)
        {
            // The extra data register type adds one entry to the list, giving 13 instead of 12.
            if (IsD10000Enabled())
                return 13;

            return 12;
        }

        public override bool IsD10000Enabled()
        {
            if (GetFunctionAreaSettings().IsEnableExtraDataRegister())
                return true;

            return false;
        }

        /// <summary>
        /// Get operand type for comment editor based on PLC type
        /// </summary>
        /// <param name="plcType"></param>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override EnumOperandTypes GetOperandTypeForCommentEditor(EnumPLCTypes plcType, int operandIndex)
        {
            // Without D10000, indexes from 10 on shift up by one, so ExtraDataRegister is skipped.
            // Example: 10 becomes 11 and returns Message.
            if (!IsD10000Enabled())
            {
                if (operandIndex >= 10) operandIndex += 1;
            }

            switch (operandIndex)
            {
                case 1:
                    return EnumOperandTypes.InternalRelay;
                case 2:
                    return EnumOperandTypes.SpecialInternalRelay;
                case 3:
                    return EnumOperandTypes.ShiftRegister;
                case 4:
                    return EnumOperandTypes.CounterContacts;
                case 5:
                    return EnumOperandTypes.Timer;
                case 6:
                    return EnumOperandTypes.Counter;
                case 7:
                    return EnumOperandTypes.DataRegister;
                case 8:
                    return EnumOperandTypes.Counter32Bits;
                case 9:
                    return EnumOperandTypes.FilerRegisterD;
                case 10:
                    return EnumOperandTypes.ExtraDataRegister;
                case 11:
                    return EnumOperandTypes.Message;
                case 12:
                    return EnumOperandTypes.InterfaceRegister;
                // Index 0 and any index without a case return Relay.
                default:
                    return EnumOperandTypes.Relay;
            }
        }

        /// <summary>
        /// Gets the operand type for batch monitor based on plc type
        /// </summary>
        /// <param name="plcType"></param>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override EnumOperandTypes GetOperandTypeForBatchMonitor(EnumPLCTypes plcType, int operandIndex)
        {
            return GetOperandTypeForCommentEditor(plcType, operandIndex);
        }

        /// <summary>
        /// Gets the operand type for batch monitor based on plc type
        /// </summary>
        /// <param name="plcType"></param>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override EnumOperandTypes GetOperandTypeForBatchMonitorWithCurrentSelectedIndex(EnumPLCTypes plcType, int operandIndex)
        {
            // Selected indexes 6 and 7 drop by one and 8 upward by two. Example: 5 and 6 both give
            // Timer, and 7 and 8 both give Counter.
            if (operandIndex == 6 || operandIndex == 7)
            {
                operandIndex -= 1;
            }
            else if (operandIndex >= 8)
            {
                operandIndex -= 2;
            }

            return GetOperandTypeForCommentEditor(plcType, operandIndex);
        }
        #endregion

        #region Online Functions

        /// <summary>
        /// To check condition about online edit
        /// </summary>
        /// <returns></returns>
        public override bool CanOnlineEdit(ref string errorMessage)
        {
            // D12 refuses online edit only with 128kb enabled. Other types refuse it when D10000
            // is enabled.
            if (m_PLCType == EnumPLCTypes.FC5A_D12)
            {
                if (GetFunctionAreaSettings().Is128kbEnabled)
                {
                    errorMessage = resourceManager.GetMLString("IDS_ONLINE_EDIT_127800BYTES_ERR");
                    return false;
                }
                return true;
            }
            else if (IsD10000Enabled())
            {
                errorMessage = resourceManager.GetMLString("IDS_ONLINE_EDIT_D10000_ERR");
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// this method is used to compare CRC and sumcheck cRCANDSUMHEADER  with  connected plc cRcANDSUM data
        /// </summary>
        /// <param name="codefile"></param>
        /// <param name="plcStatus"></param>
        /// <returns></returns>
        public override OnlineEditErrorCode IsCrcSumEqualToConnectedPLC(Byte[] codefile, Byte[] plcStatus)
        {
            // The CRC is made from bytes 7 and 8, where SetCrccOrSumcheckCode writes it.
            ushort CrcCcode = GlobalFunctions.MakeWord(codefile[CODE_ADR_PROG_CRC],
                codefile[CODE_ADR_PROG_CRC + 1]);
            Byte[] SumCheckCode = new byte[16];
            for (int sumIndex = 0; sumIndex < 16; sumIndex++)
            {
                SumCheckCode[sumIndex] = codefile[CODE_ADR_PROG_SUM + sumIndex];
            }
            // The PLC status holds ASCII hex. Each sum byte is two characters from offset 8,
            // compared with uppercase "X2" text. Example: sum 0x3A must match '3' and 'A' at bytes
            // 8 and 9.
            for (int index = 0; index < 16; index++)
            {

                string sumValue = SumCheckCode[index].ToString("X2");
                string tmpSum = string.Format("{0}{1}",
                    (char)plcStatus[(index * 2) + 8], (char)plcStatus[((index * 2) + 8) + 1]);
                if (string.Compare(sumValue, tmpSum) != 0)
                    return OnlineEditErrorCode.CRC_SUM_CHECK_NOT_MATCHED;
            }
            // The CRC is compared as four hex characters at status bytes 4 to 7, and only after
            // all 16 sums have matched.
            string crcValue = CrcCcode.ToString("X4");
            string temp = string.Format("{0}{1}{2}{3}", (char)plcStatus[4],
                (char)plcStatus[5], (char)plcStatus[6], (char)plcStatus[7]);
            if (string.Compare(crcValue, temp) != 0)
                return OnlineEditErrorCode.CRC_SUM_CHECK_NOT_MATCHED;

            return OnlineEditErrorCode.NoError;
        }

        /// <summary>
        /// Returns the CRC and sumcheck from the codefile
        /// </summary>
        /// <param name="codeFileData"></param>
        /// <param name="CRC"></param>
        /// <param name="sumCheck"></param>
        /// <returns></returns>
        public override bool GetCRCandSumCheck(Byte[] codeFileData, out Byte[] CRC, out Byte[] sumCheck)
        {
            // The same header positions as SetCrccOrSumcheckCode: 2 CRC bytes from 7 and 16 sum
            // bytes from 9. The method always returns true.
            CRC = new Byte[2];
            sumCheck = new Byte[16];
            Array.Copy(codeFileData, CODE_ADR_PROG_CRC,
                CRC, 0, 2);
            Array.Copy(codeFileData, CODE_ADR_PROG_SUM,
                sumCheck, 0, 16);
            return true;
        }
        #endregion

        /// <summary>
        /// Codes 1 to 5 map the same way for every type. Codes 6 to 0x0B depend on whether the
        /// global GlobalFunctions.PLCType, not m_PLCType, is D12. Any unknown code gives the first
        /// version.
        /// </summary>
        public override int GetSystemVersionFromCODVersionCode(Byte versionCode)
        {
            switch (versionCode)
            {
                case 0x01: return (int)EnumSystemVersion.SYSTEM_FIRST_VERSOIN;
                case 0x02: return (int)EnumSystemVersion.SYSTEM_SP_SP_ROU;
                case 0x03: return (int)EnumSystemVersion.SYSTEM_SUPPORT_EXPANSION_MODULE;
                case 0x04: return (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_HIGH_REGISTER;
                case 0x05: return (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_MORE_THAN_256;
                case 0x06: return
                        EnumPLCTypes.FC5A_D12 == GlobalFunctions.PLCType ? (int)EnumSystemVersion.SYSTEM_FIRST_VERSOIN : (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_HIGH_SPEED_COUNTER;
                case 0x07: return
                        EnumPLCTypes.FC5A_D12 == GlobalFunctions.PLCType ? (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_V1_17 : (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_V17;
                case 0x08: return
                        EnumPLCTypes.FC5A_D12 == GlobalFunctions.PLCType ? (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_V1_20 : (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_V20;
                case 0x09: return
                        EnumPLCTypes.FC5A_D12 == GlobalFunctions.PLCType ? (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_V1_23 : (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_V23;
                case FC5A_BOOK_SUPPORTED_FW_VER_CODE: return
                         EnumPLCTypes.FC5A_D12 == GlobalFunctions.PLCType ? (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_V1_31 : (int)EnumSystemVersion.SYSTEM_SUPPORT_WITH_MODBUS;
                default: return (int)EnumSystemVersion.SYSTEM_FIRST_VERSOIN;
            }
        }

        public override int GetPLCSystemVersion(Byte[] codefile)
        {
            // The code is taken from header byte 1, where SetCodeFileSizeInBytes moved it.
            return GetSystemVersionFromCODVersionCode(codefile[CODE_ADR_FW_VERSION]);
        }
    }
}
