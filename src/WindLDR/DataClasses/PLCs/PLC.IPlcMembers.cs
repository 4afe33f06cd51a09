/*
 * Supplies the family-independent part of the PLC class behind IPlc. Most virtual members are
 * defaults: they return false, 0, an empty string or null, and PLC families override them. The
 * rest is shared work. Validation helpers build Error records and add them to the current message
 * list. Upload helpers walk a machine-code byte array through ref index and programAddress
 * cursors, append mnemonics to a list and move both cursors forward. Other helpers format
 * communication operands, check which ports act as Modbus masters, and shift operand indexes
 * before the validator runs. Shared state comes from the rest of the class: m_SymbolTable,
 * resourceManager, the timer and counter information blocks, programHeader and nextSotNumber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using global::CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.MessageHandler;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// This class maintains all common information which intelligence allows to be common
    /// for all ilicon plcs.
    /// </summary>
    public partial class PLC : IPlc
    {
        #region Private Functions

        /// <summary>
        /// Fills both placeholders of the message with comPortCount and records it against the
        /// element. It returns false whatever result was passed in, so the incoming value only
        /// matters to the caller's own flow.
        /// </summary>
        private bool ShowErrorMessage(string programName, int programID, IRungElement rungElement, int startAddress, bool result, int comPortCount)
        {
            string szErrorBuffer = resourceManager.GetMLString("CONVERSION_ERROR_CWRD1_CWWT1");
            szErrorBuffer = string.Format(szErrorBuffer, comPortCount, comPortCount);
            AddErrorToErrorMessageHandler(szErrorBuffer, programID, programName, startAddress, rungElement);                  
            result = false;
            return result;
        }

        /// <summary>
        /// Finds the operand's validator tag index by mapping the coil type to a cursor ID, then
        /// the operand index to a tag index. The empty-tag error is raised only when that index is
        /// not -1 and the element lets this operand be edited in place. Otherwise the incoming
        /// result comes back unchanged, so callers can chain several checks through one flag.
        /// </summary>
        protected bool ValidateEmptyTag(string programName, int programID, IRungElement rungElement, int startAddress, bool result, int coilType, int operandCount, OperandStruct operandStruct)
        {
            string szErrorBuffer;
            int cursorId = GlobalFunctions.GetCursorIDFromCoilType(coilType);
            int operandIndexToValidate = GlobalFunctions.GetTagIndexFromOperandIndex(cursorId, operandStruct.Index, operandCount);
            EnumDataTypes dataType = rungElement.DataType;

            if ((operandIndexToValidate != -1) && (rungElement.CanEditWithoutEditDialog(operandStruct.Index)))
            {
                szErrorBuffer = resourceManager.GetMLString("IDS_EMPTY_TAG_ERROR");
                szErrorBuffer = string.Format(szErrorBuffer, rungElement.GetMnemonicSymbol());
                AddErrorToErrorMessageHandler(szErrorBuffer, programID, programName, startAddress, rungElement);               
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The rung element is dereferenced for its position and ID, so it must not be null. The
        /// rung index stored in the error is whatever startAddress the caller passes.
        /// </summary>
        protected void AddErrorToErrorMessageHandler(string errorMessage, int programID, string programName,
                             int startAddress, IRungElement rungElement)
        {
            Error error = new Error();
            error.ProgramID = programID;
            error.ProgramName = programName;
            error.RungIndex = startAddress;
            error.ErrorPositionOnRung = rungElement.StartPosition;
            error.ErrorMessage = errorMessage;
            error.RungElementID = rungElement.ID;
            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

        #endregion

        #region IPlc Members

        /// <summary>
        /// The base answer is false and errorMessage is left as it was; families that have
        /// communication instructions override this.
        /// </summary>
        public virtual bool ValidateCommunicationOperand(string programName, int programID, IRungElement rungElement, int rungIndex, ISymbolTable symbolTable, ref string errorMessage)
        {
            return false;
        }

        public virtual string ValidateTXDRXD(int coilType, string communicationData)
        {
            return string.Empty;
        }

        /// <summary>
        /// Maps a numeric validation result to a localized message. Any code not listed, including
        /// 0, keeps the CONVERSION_ERROR_025 text. Codes 1, 3, 12 and 14 substitute with Replace on
        /// "%s", so every "%s" in the template is replaced; code 1 uses instructionName and the
        /// others use allocationNumber. Code 5 uses string.Format instead, so its template must use
        /// {0}. Example: code 3 with allocationNumber "D9999" returns the invalid-allocation
        /// template with "D9999" in place of each "%s".
        /// </summary>
        protected string GetErrorString(int result, string allocationNumber, string instructionName)
        {
            string stringInde =  resourceManager.GetMLString("CONVERSION_ERROR_025");
            switch (result)
            {
                case 1:
                    {
                        stringInde = resourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                        stringInde = stringInde.Replace("%s", instructionName);
                        break;
                    }
                case 3:
                    {
                        stringInde = resourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC");
                        stringInde = stringInde.Replace("%s", allocationNumber);
                        break;
                    }
                case 2:
                    {
                        stringInde = resourceManager.GetMLString("IDS_CONSTANT_OUTOF_RANGE");
                        break;
                    }
                case 4:
                    {
                        stringInde = resourceManager.GetMLString("IDS_ALLOCATION_MUST_OCTAL");
                        break;
                    }
                case 6:
                    {
                        stringInde = resourceManager.GetMLString("IDS_OPERAND_NOT_ASSIGNED");
                        break;
                    }
                case 5:
                    {
                        stringInde = resourceManager.GetMLString("IDS_TAGNAME_NOT_REGISTERED");
                        stringInde = string.Format(stringInde, allocationNumber);
                        break;
                    }
                case 7:
                    {
                        stringInde = resourceManager.GetMLString("IDS_ENTER_REPEAT_NUMBER");
                        break;
                    }
                case 8:
                    {
                        stringInde = resourceManager.GetMLString("IDS_INVALID_REPEAT");
                        break;
                    }
                case 9:
                    {
                        stringInde = resourceManager.GetMLString("IDS_OPERANDERROR_003"); 
                        break;
                    }
                case 10:
                    {
                        stringInde = resourceManager.GetMLString("IDS_EXTRA_DATAREGISTER_DISABLED"); 
                        break;
                    }
                // New Allocation
                case 11:
                    {
                        stringInde = resourceManager.GetMLString("IDS_INVALID_OPERAND"); 
                        break;
                    }
                case 12:
                    {
                        stringInde = resourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER1");
                        stringInde = stringInde.Replace("%s", allocationNumber); 
                        break;
                    }
                case 13:
                    {
                        stringInde = resourceManager.GetMLString("IDS_INVALID_TAG_NAME");
                        break;
                    }
                case 14:
                    {
                        stringInde = resourceManager.GetMLString("IDS_DUPLICATE_TAGNAME_1");
                        stringInde = stringInde.Replace("%s", allocationNumber); 
                        break;
                    }
            }
            return stringInde;
        }

        /// <summary>
        /// The base always passes the system version check and leaves errorMessage untouched.
        /// </summary>
        public virtual bool IsPlcSystemVersionValid(IRungElement rungElement, ISymbolTable symbolTable,
                                                    int systemVer, ref string errorMessage)
        {
            // NOTE: this function maybe the same for any plc type so this may need to be in the ladder code
            return true;
        }

        public virtual bool IsFirmwareSupportedByThisWindLDR(IProgramEditor programEditor)
        {
            return false;            
        }

        public virtual int CheckProtectionMode(IProgramEditor programEditor)
        {
            return 0;
        }

        public virtual bool IsKeyMatrixSupported()
        {
            return false;
        }

        public virtual bool IsProtected(bool bSysVersion)
        {
            return false;
        }

        /// <summary>
        /// Does nothing in the base, so a family without an override produces no mnemonics from an
        /// upload.
        /// </summary>
        public virtual void MachineCodeToMnemonics(byte[] machineCode, ILadder ladder, ISymbolTable symboltable)
        {
        }

        /// <summary>
        /// Reads a timer or counter as the FC5A book does: its number at bytes 4-5, then the preset
        /// operand and the presetPadding bytes its encoder writes after it (4 on the FC4A, none on the
        /// FT1A); a preset that is the device itself is a constant, read from the timer or counter
        /// information block.
        /// </summary>
        protected void TimerCounterToMnemonics(IMnemonicList mnemonicList, InstructionInfo info, ref int programAddress, ref int index, byte[] machineCode, int presetPadding)
        {
            // These three operator IDs are read as counters and every other ID as a timer. The
            // choice sets the "C" or "T" prefix, the device type a preset is compared with, and
            // which information block supplies constant presets.
            bool isCounter = info.OperatorID == 1023 || info.OperatorID == 1033 || info.OperatorID == 1034;
            // The device number sits at the fifth and sixth bytes of the instruction, combined by
            // MakeWord.
            int allocNo = GlobalFunctions.MakeWord(machineCode[index + 4], machineCode[index + 5]);
            Mnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), info.OperatorName,
                m_SymbolTable.CheckAndAdd(GlobalFunctions.ConvertStringIntoAllocationNumberFormat((isCounter ? "C" : "T") + allocNo)));
            int presetSize = 0;
            // The preset operand starts right after the instruction's own bytes.
            // GetMnemonicOperand reports the operand's byte length through presetSize; the base
            // version returns an empty string and leaves presetSize at 0.
            string preset = GetMnemonicOperand(machineCode, index + info.MachineCodeSize, ref presetSize, 0);
            byte[] block = (isCounter ? counterInformationData : timerInformationData).ToArray();
            // When the preset is the same kind of device (a counter for a counter, a timer for a
            // timer), it stands for a constant stored as a word in the block at allocNo * 2. For
            // example, timer 5 reads bytes 10 and 11. Any other preset is only normalized into
            // allocation-number format.
            preset = GlobalFunctions.GetOperandType(preset) == (isCounter ? EnumOperandTypes.Counter : EnumOperandTypes.Timer)
                ? GlobalFunctions.MakeWord(block[allocNo * 2], block[allocNo * 2 + 1]).ToString() : GlobalFunctions.ConvertStringIntoAllocationNumberFormat(preset);
            Mnemonic presetMnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, m_SymbolTable.CheckAndAdd(preset));
            // The padding bytes are counted into the preset, so they are attached to the preset
            // mnemonic and skipped over with it.
            presetSize += presetPadding;
            // Splits the bytes between the two mnemonics. For example, with MachineCodeSize 6 and
            // a total preset size of 6, bytes 0–5 go to the instruction at positions 0–5 and bytes
            // 6–11 go to the preset at positions 0–5.
            for (int i = 0; i < info.MachineCodeSize + presetSize; i++)
            {
                (i < info.MachineCodeSize ? mnemonic : presetMnemonic).SetMachineCode(i < info.MachineCodeSize ? i : i - info.MachineCodeSize, machineCode[index + i]);
            }
            mnemonic.MachineCodeBytes = info.MachineCodeSize;
            presetMnemonic.MachineCodeBytes = (short)presetSize;
            mnemonicList.AddMnemonic(mnemonic);
            mnemonicList.AddMnemonic(presetMnemonic);
            // Both cursors advance by the same total, so the byte index and the program address
            // stay equal offsets into the code.
            index += info.MachineCodeSize + presetSize;
            programAddress += info.MachineCodeSize + presetSize;
        }

        /// <summary>
        /// Reads a subroutine's LABEL or LRET as the download writes them after the main program (PLCTypeDependentFunctionality's
        /// codes, not the LABEL and LRET instructions') as the lines the upload moves its rungs into it by; the main program's
        /// closing END before them is left out, as RemoveClosingEnd leaves it out of a program without subroutines. False where
        /// the code at index is neither.
        /// </summary>
        protected static bool SubroutineMarkerToMnemonic(IMnemonicList mnemonicList, ref int programAddress, ref int index, byte[] machineCode)
        {
            int at = index;
            // The expected LABEL code depends on the byte at offset 7, which holds the label
            // number. That byte is read only when at least eight bytes remain; otherwise 0 is
            // passed, so the bounds check below still applies.
            byte[] label = PLCTypeDependentFunctionality.Instance.GetBinaryCodeDataForLABEL(at + 8 <= machineCode.Length ? machineCode[at + 7] : 0);
            // Array.Find returns the first candidate that fits in the remaining bytes and matches
            // them exactly. LABEL is tried before LRET, and null means neither matched.
            byte[] marker = Array.Find(new[] { label, PLCTypeDependentFunctionality.Instance.GetBinaryCodeDataForLRET() },
                m => at + m.Length <= machineCode.Length && m.SequenceEqual(new ArraySegment<byte>(machineCode, at, m.Length)));
            if (marker == null)
            {
                return false;
            }
            // This is a reference comparison against the label array built above, which tells a
            // LABEL match from an LRET match.
            if (marker == label)
            {
                // The END that RemoveClosingEnd drops must leave the list before the LABEL line is
                // added after it.
                RemoveClosingEnd(mnemonicList);
            }
            // A LABEL takes its operand from byte 7 of its own code, written as a decimal number;
            // LRET has no operand.
            mnemonicList.AddMnemonic(new Mnemonic(new System.Drawing.Point(programAddress, 0), marker == label ? "LABEL" : "LRET", marker == label ? label[7].ToString() : string.Empty));
            // Both cursors are set from index, which also realigns programAddress with the byte
            // position after the marker.
            index = programAddress = index + marker.Length;
            return true;
        }

        /// <summary>
        /// Hands the comment data that a family without a comment file or a head for it (FC4A, FT1A) writes after its program
        /// ("IDED" and the rest of the code) to the ladder, which reads its subroutines' numbers and names, its tags and its
        /// comments from it, as the FC5A book's SetCommentToLadder hands on its comment block.
        /// </summary>
        protected static void CommentDataToLadder(byte[] machineCode, int index, ILadder ladder)
        {
            // At least four bytes must remain and they must spell "IDED" in ASCII. The marker
            // itself is dropped and the rest of the array goes to the ladder. If the marker is
            // missing, nothing is handed on.
            if (index + 4 <= machineCode.Length && System.Text.Encoding.ASCII.GetString(machineCode, index, 4) == "IDED")
            {
                ladder.SaveCommendDownloadData(machineCode.Skip(index + 4).ToList());
            }
        }

        public virtual void MachineCodeToMnemonicsForUserDefineMacro(byte[] machineCode, ILadder ladder, ISymbolTable symboltable, IUserDefineMacro userDefineMacro)
        {
        }

        /// <summary>
        /// Only the low four bits select the letter. For example, 0x1A masks to 0xA and gives "D".
        /// Codes 6, 7 and 0xC–0xF fall to the default, which returns a one-character string holding
        /// NUL rather than an empty string.
        /// </summary>
        protected string GetOperandSymbolCharacter(ushort wOperandType)
        {
            string szString;
            switch (wOperandType & 0xf)
            {
                case 0x0:
                    {
                        szString = "I";
                        break;
                    }
                case 0x1:
                    {
                        szString = "Q";
                        break;
                    }
                case 0x2:
                    {
                        szString = "M";
                        break;
                    }
                case 0x3:
                    {
                        szString = "R";
                        break;
                    }
                case 0x4:
                    {
                        szString = "S";
                        break;
                    }
                case 0x5:
                    {
                        szString = "Z";
                        break;
                    }
                case 0x8:
                    {
                        szString = "T";
                        break;
                    }
                case 0x9:
                    {
                        szString = "C";
                        break;
                    }
                case 0xa:
                    {
                        szString = "D";
                        break;
                    }
                case 0xb:
                    {
                        szString = "L";
                        break;
                    }
                default:
                    {
                        szString = '\0'.ToString();
                        break;
                    }

            }
            return szString;
        }

        /// <summary>
        /// Returns the ID of the operand's symbol, creating the symbol first if the table has no
        /// tag name for it. A new symbol uses the operand as both tag name and allocation number
        /// and is marked as used. Its type is ConstantType for a number, eDevice for a valid
        /// allocation number, and otherwise DEAD, because the looked-up tag name is empty on this
        /// path. With no symbol table the result is 0.
        /// </summary>
        public int GetSymbolId(string operand)
        {
            if (m_SymbolTable != null)
            {
                ISymbol symbol = null;
                string strTagname = string.Empty;               

                strTagname = m_SymbolTable.GetTagName(operand);
                if (strTagname.Length == 0)
                {
                    symbol = new Symbol();
                    symbol.SetTagName(operand);
                    symbol.SetComment(string.Empty);
                    symbol.SetAllocationNumber(operand);
                    symbol.SetIsUsed(true);
                    if (GlobalFunctions.IsNumericValue(operand))
                    {
                        symbol.SetSymbolType(EnumOperandFieldType.ConstantType);
                    }
                    else
                    {
                        if (GlobalFunctions.IsValidAllocationNumber(operand))
                        {
                            symbol.SetSymbolType(EnumOperandFieldType.eDevice);
                        }
                        else
                        {
                            symbol.SetSymbolType(strTagname == string.Empty ? EnumOperandFieldType.DEAD : EnumOperandFieldType.TAGNAME);
                        }
                    }
                    
                    m_SymbolTable.Add(symbol);
                    return symbol.GetSymbolId();
                }
                else
                {
                    // An existing tag name is resolved to its symbol, and that symbol's ID is
                    // returned without changing anything.
                    symbol = m_SymbolTable.GetSymbol(strTagname);
                    return symbol.GetSymbolId();
                }
            }
            return 0;
        }

        #region Get Mnemonic Operand

        /// <summary>
        /// This function is for catching all machine code grouping for WindLDR.  These don't fit nicely into the
        /// other categories.
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="index"></param>
        /// <param name="npAdd"></param>
        /// <param name="wOpeCode2"></param>
        /// <returns></returns>
        public virtual string GetMnemonicOperand(byte[] operand, int index, ref int npAdd, int wOpeCode2 = 0)
        {
            // The base decodes nothing and leaves npAdd alone, so callers that add npAdd to their
            // cursor do not move.
            return string.Empty;
        }

        /// <summary>
        /// Retrieves the [] section communication op code for WindLDR e.g. [BCC M03 00].
        /// Also handles the indirect communication instructions - <D0144 A00 02> 
        /// </summary>
        /// <param name="machineCode"></param>
        /// <param name="index"></param>
        /// <param name="bcc"></param>
        /// <param name="operand"></param>
        /// <param name="add"></param>
        internal virtual int GetCommOperand(byte[] machineCode, int index, ushort bcc, ref string operand, ref int add)
        {
            // Returns the number of communication-data items consumed: 1, or 2 when an indirect
            // operand carries an inline value. Separately, add collects the extra bytes the caller
            // should skip. The first byte picks the form: bit 7 set means an indirect data
            // register, high nibble 0x1 a string character, high nibble 0x3 a skip count, and
            // anything else a BCC item.
            int bytesUsed = 1;

            if ((machineCode[index] & 0x80) > 0) // Data register MUST be in the first 32,767d area as it is signed INT
            {
                uint dataRegNumber;
                int increment; // bytes to add to address pointer to get the data value   

                // If an indirect instruction we just get the register number from the next byte
                if (GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                {
                    // The FC6A book families hold the register number as a word in bytes 2–3, and
                    // any inline value is at offset 5.
                    dataRegNumber = GlobalFunctions.MakeWord(machineCode[index + 2], machineCode[index + 3]);
                    increment = 5;
                }
                else
                {
                    // Other families hold a double word, with bytes 5 down to 2 passed in that
                    // order; the four extra bytes are added to add, and any inline value is at
                    // offset 9.
                    dataRegNumber = (uint)GlobalFunctions.MakeDoubleWord(machineCode[index + 5], machineCode[index + 4], machineCode[index + 3], machineCode[index + 2]);
                    add += 4;
                    increment = 9;
                }

                char character = ' ';
                // Bits 4–5 of the second byte choose the letter. The value 0x30 matches no case,
                // so the character stays a space.
                switch (machineCode[index + 1] & 0x30)
                {
                    case 0:
                        {
                            character = 'A';
                            break;
                        }
                    case 0x10:
                        {
                            character = 'B';
                            break;
                        }
                    case 0x20:
                        {
                            character = '-';
                            break;
                        }
                }

                // The indirect form always adds two bytes to add, before any inline value is
                // counted.
                add += 2;

                // Bit 7 of the second byte means a value byte follows; it is printed in hex and
                // counted as a second item.
                if ((machineCode[index + 1] & 0x80) > 0)
                {
                    byte value = machineCode[index + increment];
                    add += 2;

                    operand = string.Format("(D{0:D4} {1}{2} {3:D2} V '{4:X}')", dataRegNumber, character, (ushort)(machineCode[index + 1] & 0xf),
                        (ushort)(machineCode[index] & 0x7f), value);
                    bytesUsed++;

                }
                else
                {
                    // Example: for FC6A with register 144, first byte 0x83 and second byte 0x12,
                    // the output is "<D0144 B2 03>". Here 0x10 gives B, the low nibble gives 2,
                    // and 0x83 & 0x7F gives 03.
                    operand = string.Format("<D{0:D4} {1}{2} {3:D2}>", dataRegNumber, character, (ushort)(machineCode[index + 1] & 0xf),
                        (ushort)(machineCode[index] & 0x7f));
                }
            }
            else if ((machineCode[index] & 0xf0) == 0x10)
            {
                // One character of a string item, written as the ladder's listing writes it ("A"(41)).
                operand = string.Format("\"{0}\"({1:X2})", (char)machineCode[index + 1], machineCode[index + 1]);
            }
            else if ((machineCode[index] & 0xf0) == 0x30)
            {
                // The second byte is the skip count, printed with at least two digits.
                operand = string.Format("#SKIP {0:D2}#", machineCode[index + 1]);
            }
            else
            {
                char character;
                char characterProtocolType;
                // The bcc bits are tested in priority order: 0x20 gives M, then 0x40 gives C, then
                // 0x01 gives A, and otherwise X.
                if ((bcc & 0x20) > 0)
                {
                    character = 'M';
                }
                else if ((bcc & 0x40) > 0)
                {
                    character = 'C';
                }
                else if ((bcc & 0x01) > 0)
                {
                    character = 'A';
                }
                else
                {
                    character = 'X';
                }

                if (((machineCode[index + 1] & 0xf0) == 0))
                {
                    characterProtocolType = 'A';
                }
                else
                {
                    characterProtocolType = '-';
                }
                // The mask 30 is decimal (binary 11110), so the shift gives bits 1–4 as a number
                // from 0 to 15. Example: bcc 0x25 with second byte 0x03 gives "[BCC MA3 02]".
                operand = string.Format("[BCC {0}{1}{2} {3:D2}]", character, characterProtocolType,
                            (ushort)(machineCode[index + 1] & 0xf), (bcc & 30) >> 1);

            }
            return bytesUsed;
        }
        #endregion

        public virtual bool ChangePlcTypeCode(ILadder ladder, ref byte[] codeFile1)
        {
            return false;
        }

        protected virtual bool IsModbusMaserUsed(int port, IFunctionAreaSettings functionAreaSettings)
        {
            bool bUsed = false;
            // Ports up to lastPort are serial ports read from the communication settings. lastPort
            // is 7 by default, 9 for the FC6A brick and cut-down book types, and 33 for the FC6A
            // standard book.
            int lastPort = 7;
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) ||
                GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType)      ||
                GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType)) 
            {
                lastPort = 9;
            }                
            else if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                lastPort = 33;
            }

            if (port <= lastPort)
            {
                Communication commType = functionAreaSettings.GetCommunicationPrt(port);
                // ELCOM3 master, ELCOM3 master ROM and MBUSSLV all count as used; every other
                // communication type does not.
                if ((commType == Communication.ELCOM3_MASTER) ||
                    (commType == Communication.ELCOM3_MASTER_ROM) ||
                    (commType == Communication.MBUSSLV))
                {
                    bUsed = true;
                }
                else
                {
                    bUsed = false;
                }
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_BOOK_1)
            {
                // For the FC5A book, ports from 8 upward index the client connections from 0. The
                // settings must really be FAS_FC5A_Book, or the cast throws. Such a port counts
                // only as a Modbus client.
                ConnectionSettings connectionSetting = (((FAS_FC5A_Book)functionAreaSettings).ClientConnections)[port - 8];
                if ((connectionSetting.GetHostType() == ConnectionSettings.HostType.Client) &&
                    (connectionSetting.GetCommunicationMode() == ConnectionSettings.CommunicationMode.Modbus))
                {
                    bUsed = true;
                }
            }
            else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                // FT1A also counts from port 8, so port 9 reads ConnectionSetting[1]. It needs the
                // ClientServerMix host type with ModbusClient mode.
                ConnectionSettings connectionSetting = (((FAS_FT1A)functionAreaSettings).ConnectionSetting)[port - 8];
                if ((connectionSetting.GetHostType() == ConnectionSettings.HostType.ClientServerMix) &&
                    (connectionSetting.GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusClient))
                {
                    bUsed = true;
                }
            }
            else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // FC6A network connections start right after the serial range: at 34 for book
                // types and at 10 otherwise. For example, brick port 12 reads
                // ConnectionSetting[2]. Ports between lastPort and fcStart report false.
                int fcStart = GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType) ? 34 : 10; // Corrected with size change for FC6A BOOK
                if (port >= fcStart)
                {
                    ConnectionSettings connectionSetting = (((FAS_FC6A)functionAreaSettings).ConnectionSetting)[port - fcStart];
                    if ((connectionSetting.GetHostType() == ConnectionSettings.HostType.ClientServerMix) &&
                        (connectionSetting.GetCommunicationMode() == ConnectionSettings.CommunicationMode.ModbusClient))
                    {
                        bUsed = true;
                    }
                }
            }
            return bUsed;
        }

        public virtual bool ConvertModbusMasterInstruction(IProgramEditor program)
        {
            return false;
        }

        public virtual IRungElement ConvertInstruction(IRungElement rungElement, ref string strMessage, ISymbolTable symbolTable, EnumPLCTypes oldPLCType)
        {
            return null;
        }

        /// <summary>
        /// Fails only when systemVer is below requiredVer. The OpenNet, FC4A and FC5A families show
        /// the required version as its raw number, while other families show it through
        /// GetFirmwareVersionString. On success errorMessage is not touched.
        /// </summary>
        protected bool CheckSystemVerInstructions(IRungElement rungElement, ISymbolTable symbolTable,
                                               int systemVer, ref string errorMessage, int requiredVer)
        {
            bool result = true;

            if (systemVer < requiredVer)
            {
                if ((GlobalFunctions.IsOpenNet(GlobalFunctions.PLCType)) ||
                    (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType)) ||
                    (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType)))
                {
                    errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST"),
                                                       rungElement.GetMnemonicSymbol(), requiredVer);
                }
                else
                {
                    errorMessage = string.Format(resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST"),
                                                       rungElement.GetMnemonicSymbol(),
                                                       GlobalFunctions.GetFirmwareVersionString(requiredVer));
                }
                result = false;
            }

            return result;
        }

        // function to copy instruction properties
        protected void CopyInstructionParameters(IRungElement sourceRungElement, IRungElement destRungElement)
        {
            // copy instruction parameters (i.e. operands)
            for (int i = 0; i < sourceRungElement.GetNoOfOperands(); i++)
            {
                destRungElement.SetOperand(i, sourceRungElement.GetOperand(i));
            }

            for (int i = 0; i < sourceRungElement.GetCommunicationDataItemsInContainer(); i++)
            {
                destRungElement.SetCommunicationData(i, sourceRungElement.GetCommunicationData(i));
            }
        }

        public byte[] ProgramHeader
        {
            get
            {
                return programHeader;
            }
            set
            {
                programHeader = value;
            }
        }        

        public int NextSotNumber
        {
            get
            {
                return nextSotNumber;
            }
            set
            {
                nextSotNumber = value;
            }
        }  

        public int GetInstructionMaximumNumber(int coilType)
        {            
            // The upper limit comes from the configuration manager for this coil type and is not
            // cached here.
            return ((IConfigurationManager)ConfigurationManager.Instance).GetMaxQuantity(coilType);            
        }

        public virtual void GetExDataFromCodeFile(ILadder ladder, byte[] machineCode)
        {            
           // Implementation will be there in Micromini PLC, not here.
        }

        public virtual bool IsExDataRegisterSettings()
        {
            return false;
        }


        public virtual int GetNumberOfOperandTypesForCommentEditor(EnumPLCTypes plcType)
        {
            return 0;            
        }

        public int GetNumberOfOperandTypesForBatchMonitor(EnumPLCTypes plcType)
        {
            // Always two fewer than the comment-editor count. With the base count of 0 this gives
            // -2, so families that use the batch monitor must override the comment-editor count.
            return GetNumberOfOperandTypesForCommentEditor(plcType) - 2;
        }

        public virtual EnumOperandTypes GetOperandTypeForCommentEditor(EnumPLCTypes plcType, int operandIndex)
        {
            return EnumOperandTypes.TAGNAME;
        }

        public virtual EnumOperandTypes GetOperandTypeForBatchMonitor(EnumPLCTypes plcType, int operandIndex)
        {
            return EnumOperandTypes.TAGNAME;
        }

        public virtual EnumOperandTypes GetOperandTypeForBatchMonitorWithCurrentSelectedIndex(EnumPLCTypes plcType, int operandIndex)
        {
            return EnumOperandTypes.TAGNAME;
        }

        public virtual bool CanOnlineEdit(ref string errorMessage)
        {
            return false;
        }

        public virtual OnlineEditErrorCode IsCrcSumEqualToConnectedPLC(byte[] codefile, byte[] plcStatus)
        {
            return OnlineEditErrorCode.PROGRAM_COMPLETELY_DIFFERENT;
        }

        /// <summary>
        /// The out arrays are always allocated (2 bytes for CRC and 16 for the sum check) and left
        /// zeroed, so callers can read them even when false is returned.
        /// </summary>
        public virtual bool GetCRCandSumCheck(byte[] codeFileData, out byte[] CRC, out byte[] sumCheck)
        {
            CRC = new byte[2];
            sumCheck = new byte[16];
            return false;
        }

        public virtual bool IsD10000Enabled()
        {
            return false;
        }

        public virtual EnumOperandTypes[] GetOperandTypeForOperandDataEdit()
        {
            return null;
        }

        public bool CheckForUnsupportedInstructions(int coilType)
        {            
            // Coil types 0x3F8–0x3FA, 0x40B–0x40D and 0x526 return true at once without asking the
            // configuration manager; every other type is decided by ValidateCoil for the current
            // PLC.
            if ((coilType >= 0x3F8 && coilType <= 0x3FA) || (coilType >= 0x40B && coilType <= 0x40D) || 
                (coilType == 0x526))
            {
                return true;
            }
            
            return ((IConfigurationManager)ConfigurationManager.Instance).ValidateCoil(GlobalFunctions.CurrentPLC, coilType);            
        }                

        private string CalculateMacroD2(IRungElement rungElement)
        {
            int nData;
            // A count that fails to parse leaves nData at 0, which returns an empty string just as
            // a zero or negative count does.
            Int32.TryParse(rungElement.GetOperand(1).AllocationNumber, out nData);

            if (nData <= 0)
            {
                return string.Empty;
            }

            string startRegister = rungElement.GetOperand(2).AllocationNumber;
            string calculatedValue = string.Empty;

            if (EnumOperandTypes.Constant == GlobalFunctions.GetOperandType(startRegister))
            {
                return string.Empty;
            }

            // The last register is the start plus ceil(nData / 2) minus 1. For example, start
            // D0100 with nData 5 gives 5/2 + 5%2 = 3, so the result is D0102. A start register of
            // one character returns an empty string, and so does a result outside the PLC's range.
            if (startRegister.Length > 1)
            {
                calculatedValue = (GlobalFunctions.GetAllocationNumberValue(startRegister) + (nData / 2 + nData % 2) - 1).ToString("0000");
                calculatedValue = calculatedValue.Insert(0, "D");

                if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref calculatedValue) != 1)
                {
                    return string.Empty;
                }
            }

            return calculatedValue;
        }
        
        /// <summary>
        /// Function to get end rung address of the program 
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="subroutineInfoList"></param>
        /// <returns></returns>
        public int GetProgramEndAddress(IMnemonicList mnemonicList, SortedList<int, string> subroutineInfoList)
        {
            // Returns a mnemonic index, not a byte address: the index just before the first LABEL
            // whose number is a key of subroutineInfoList. It returns 0 when no such label exists
            // and -1 when that label is the first mnemonic. A LABEL operand that is not an integer
            // makes int.Parse throw.
            int mnemonicCountInProgram = mnemonicList.GetMnemonicCount();
            IMnemonic mnemonic = null;
            int endRungAddress = 0;
            for (int n = 0; n < mnemonicCountInProgram; n++)
            {
                mnemonic = mnemonicList.GetMnemonic(n);
                if (mnemonic != null)
                {
                    if (mnemonic.MnemonicCommand.Equals("LABEL"))
                    {
                        int label = int.Parse(mnemonic.Operand.ToString());
                        if (subroutineInfoList.Keys.Contains(label))
                        {
                            //Rung start address for subroutines first rung
                            endRungAddress = n - 1;
                            break;
                        }
                    }
                }
            } //for

            return endRungAddress;
        }

        /// <summary>
        /// This Function used to adjuct the corresponding variable datatype in Validator class.
        /// If you need some adjustments bofore calling validator action need to perform here.
        /// </summary>
        /// <param name="operandIDToValidate"></param>
        /// <param name="rungElement"></param>
        public void AdjustOperandforinstruction(ref int operandIDToValidate, IRungElement rungElement,
            int operandIndex, int operandCount)
        {
            // The switch may replace or shift the validator tag ID for particular function blocks.
            // The operand-0 shift after it is applied on top of any change made here.
            int coilType = rungElement.GetCoilType();
            switch (coilType)
            {
                case (int)CircleType.SPECIAL_FUNCITON_BLOCK_SCALE:
                case (int)CircleType.SPECIAL_FUNCITON_BLOCK_SCALING:
                    {
                        // For scale blocks, operand 0 decides which tag is skipped. With a tag
                        // name, TAG_B moves to the next tag; with a DEAD operand, TAG_A does.
                        if (operandIDToValidate == (int)ValidatorTag.TAG_B &&
                            rungElement.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.TAGNAME)
                        {
                            // Adjust scaleY1 value as made scale_x not visible and assigned.
                            operandIDToValidate++;
                        }
                        else if (operandIDToValidate == (int)ValidatorTag.TAG_A &&
                            rungElement.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.DEAD)
                        {
                            operandIDToValidate++;
                        }
                        break;
                    }
                case (int)CircleType.SPECIAL_FUNCITON_BLOCK_TABLE:
                case (int)CircleType.SPECIAL_FUNCITON_BLOCK_SCAN:
                    {
                        // Table and scan blocks always discard the incoming ID and take it from
                        // the cursor map of the coil type.
                        operandIDToValidate = GlobalFunctions.GetTagIndexFromOperandIndex(GlobalFunctions.GetCursorIDFromCoilType(coilType), operandIndex, operandCount);
                        break;
                    }
                // Same as sample_hold
                case (int)CircleType.SPECIAL_FUNCITON_BLOCK_AOUT:
                    {
                        operandIDToValidate = GlobalFunctions.GetTagIndexFromOperandIndex(GlobalFunctions.GetCursorIDFromCoilType(coilType), operandIndex, operandCount);
                        //For Macro consider different cursorID instead of SAMPLE_HOLD cursor ID
                        if (operandIndex == 5)
                        {
                            // Operand 5 does not follow the cursor map. It validates as TAG_D1
                            // when MacroStartingType is 0 and as TAG_OUT otherwise.
                            operandIDToValidate = (rungElement.MacroStartingType == 0)? (int)ValidatorTag.TAG_D1: (int)ValidatorTag.TAG_OUT;
                        }
                        break;
                    }
                case (int)CircleType.SPECIAL_FUNCTION_BLOCK_HOSTCOMS:
                    {
                        operandIDToValidate = GlobalFunctions.GetTagIndexFromOperandIndex(GlobalFunctions.GetCursorIDFromCoilType(coilType), operandIndex, operandCount);
                        // An empty operand 3 moves validation to the next tag ID.
                        if (operandIndex == 3 && rungElement.GetOperand(3).AllocationNumber == string.Empty)
                        {
                            operandIDToValidate = operandIDToValidate + 1;
                        }
                        break;
                    }
            }

            //for a and e instructions shifting the cursor id
            if (operandIndex == 0)
            {
                // For operand 0 of coil types in these four ranges, the ID moves up by one. For
                // example, coil type 1020 at operand 0 turns an ID of 2 into 3.
                if ((coilType >= 1019 && coilType <= 1027)
                    || (coilType >= 1033 && coilType <= 1034)
                    || (coilType >= 1092 && coilType <= 1093)
                    || (coilType >= 1320 && coilType <= 1326))
                {
                    operandIDToValidate = operandIDToValidate + 1;
                }
            }
        }

        public virtual int GetSystemVersionFromCODVersionCode(byte versionCode)
        {            
            // Default System version for project other then FC200 PLC
            return 100; // 1.0.0            
        }

        public virtual int GetPLCSystemVersion(byte[] codefile)
        {
            // Default System version for project other then FC200 PLC
            return 100; // 1.0.0
        }

        public virtual string GetInstructionName(ushort spCode, byte inst1, byte inst2)
        {
            return string.Empty;
        }

        public virtual bool CompareInstruction(byte[] machineCode, ushort spCode, byte inst1, byte inst2)
        {
            return false;
        }

        public virtual int GetOtherFBsInformationSize()
        {
            return 0;
        }

        /// <summary>
        /// The base size is always 0 and the setter discards its value.
        /// </summary>
        public virtual int CircuitTableSize
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        #endregion
    }
}
