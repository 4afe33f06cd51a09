/*
 * Converts a mnemonic list to and from a binary layout. For each mnemonic, Write emits
 * length-prefixed strings for the command, a "1"/"0" visibility flag, the operand data type and
 * the UTF-8 operand, then the repeat byte, a UInt16-counted block of machine code bytes and the
 * location. Read walks the same layout, converts each operand to its language-specific allocation
 * form and registers operands the symbol table lacks as new symbols. While reading, it tracks
 * DLOG/TRACE and MOVC instruction blocks so that their parameter operands are typed as plain
 * values instead of being parsed as devices or constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.Globals.Functions;
using System.IO;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces;
using CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals;
using System.Drawing;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;


namespace WindLDR.Serialization
{
    /// <summary>
    /// A custom LDR File Serializer
    /// </summary>
    public class MnemonicSerializer
    {
        /// <summary>
        /// Returns true once every mnemonic has been added to buffer; any exception from the list,
        /// the symbol table or the buffer reaches the caller.
        /// </summary>
        public bool Write(DataBuffer buffer, IMnemonicList mnemonicList, ISymbolTable symbolTable)
        {
            try
            {
                int count = mnemonicList.GetMnemonicCount();
                // Visibility is stored as the one-character string "1" or "0" with its own length
                // prefix, and Read compares it against "0".
                String strInstructionDisplay = "1";
                buffer.Add(count);
                string operandDataType = string.Empty;
                for (int i = 0; i < count; i++)
                {
                    IMnemonic mnemonic = mnemonicList.GetMnemonic(i);
                    string name = mnemonic.MnemonicCommand;
                    buffer.Add(name.Length);
                    if (!mnemonic.IsMnemonicVisible)
                    {
                        strInstructionDisplay = "0";
                    }
                    else
                        strInstructionDisplay = "1";

                    buffer.Add(name);
                    buffer.Add(strInstructionDisplay.Length);
                    buffer.Add(strInstructionDisplay);

                    operandDataType = mnemonic.OperandSettingDataType.ToString();
                    buffer.Add(operandDataType.Length);
                    buffer.Add(operandDataType);

                    // output the operand
                    ISymbol symbol = symbolTable.GetSymbol(mnemonic.Operand);
                    // When the symbol table knows the operand, its language-independent allocation
                    // number is stored instead of the operand text; Read turns it back with
                    // ConvertToLanguageSpecificAllocationNumber.
                    string tempStrOperand = symbol != null ? symbol.GetLanguageIndependentAllocationNumber() : mnemonic.Operand;
                    // The prefix is the UTF-8 byte count, not the character count, so it matches
                    // the bytes written next.
                    buffer.Add((Int32)System.Text.Encoding.UTF8.GetByteCount(tempStrOperand));
                    buffer.Add(System.Text.Encoding.UTF8.GetBytes(tempStrOperand));

                    // output the repeat
                    buffer.Add(mnemonic.RepeatChar);

                    // output the machine code
                    int length = mnemonic.MachineCodeBytes;
                    // The machine code count is written as a UInt16, which Read reads back with
                    // ReadUInt16 before the bytes.
                    buffer.Add((UInt16)mnemonic.MachineCodeBytes);
                    for (int j = 0; j < length; j++)
                    {
                        buffer.Add(mnemonic.GetMachineCode(j));
                    }

                    // output the location
                    buffer.Add(mnemonic.Location);
                }
				return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// These are option texts that DLOG and TRACE parameters can hold.
        /// NeedsForcedSetOfFieldTypeForDLOGTrace matches them as substrings, so any operand that
        /// contains a hyphen matches the "-" entry, and "YY+MM" also matches "YY".
        /// </summary>
        private readonly List<string> DLOGStringParam = new List<string>(new string[] { "Option", "Basic", "Advanced", "Zero suppress", "-", "No limit", "YY", "YY+MM", "YY+MM+DD", "YY+MM+DD+HH", "YY+MM+DD+HH+MM", "YY+MM+DD+HH+MM+SS", "No output", "Output only first line of file", "Output", "For web page editor", "Optional", "Tag name", "Comment", "Device address", "ASCII", "Chinese (GB2312)", "European (ISO 8859-1 (Latin 1))", "Japanese (Shift-JIS)", "Unicode (UTF-8) with BOM", "Unicode (UTF-8) without BOM", "No output date and time", "Output date and time", "Disabled", "Enabled", "Use '/' (YYYY/MM/DD)", "Use '-' (YYYY-MM-DD)", "Add a space", "Do not add a space", "Enclose with \"\"", "Do not enclose with \"\"" });

        /// <summary>
        /// Reads count mnemonics in the layout Write produces. The visibility and operand setting
        /// strings are read only when both ladderFileVersion and importingFileVersion are at least
        /// 143; older data lacks them, and OperandSettingString then stays empty.
        /// </summary>
        public IMnemonicList Read(BinaryReader binaryReader, ISymbolTable symbolTable, int ladderFileVersion, int importingFileVersion)
        {
            IMnemonicList mnemonicList = null;
            try
            {
                Int32 count = binaryReader.ReadInt32();
                mnemonicList = new MnemonicList();
                // This state is carried between iterations: the index where the current DLOG or
                // TRACE started, whether its Advanced option was seen, and, for MOVC, the position
                // within the block and the line break count taken from its fifth mnemonic.
                int startLocation = 1;
                bool blDLOGTraceProcess = false;
                bool blDLOGTraceAdvancedParameterFound = false;
                bool blMOVCProcessing = false;
                int cntMOVC = 0;
                int cntMOVC_DataLineBreaks = 0;

                for (int i = 0; i < count; i++)
                {
                    IMnemonic mnemonic = new Mnemonic();

                    Int32 length = binaryReader.ReadInt32();
                    mnemonic.MnemonicCommand = LadderSerialiser.ReadString(binaryReader, length);

                    int instructionStringLen = 0;
                    int OperandSettingStringLen = 0;
                    String OperandSettingString = string.Empty;
                    if (ladderFileVersion >= 143 && importingFileVersion >= 143)
                    {
                        instructionStringLen = binaryReader.ReadInt32();
                        if (LadderSerialiser.ReadString(binaryReader, instructionStringLen) == "0")
                        {
                            mnemonic.IsMnemonicVisible = false;

                        }
                        else
                            mnemonic.IsMnemonicVisible = true;

                        OperandSettingStringLen = binaryReader.ReadInt32();
                        OperandSettingString = LadderSerialiser.ReadString(binaryReader, OperandSettingStringLen);
                    }
                    Int32 len = binaryReader.ReadInt32();
                    string operand = LadderSerialiser.ReadString(binaryReader, len);

                    bool forceFieldTypeToValue = false;

                    // Extra Taink for DLOG and TRACE
                    if ((mnemonic.MnemonicCommand == "DLOG") || (mnemonic.MnemonicCommand == "TRACE"))
                    {
                        blDLOGTraceProcess = true;
                        blDLOGTraceAdvancedParameterFound = false;
                        // startLocation is the index of the DLOG or TRACE mnemonic itself, so its
                        // parameters sit at startLocation + 1 and onward.
                        startLocation = i;
                    }

                    if (blDLOGTraceProcess)
                    {
                        // The block holds the DLOG or TRACE mnemonic and the following mnemonics
                        // whose command is empty. The first mnemonic with any other command ends
                        // the block and is not itself checked for forced typing.
                        if (IsLastMnemonicForDLOGTrace(mnemonic.MnemonicCommand))
                        {
                            // End processing DLOG or TRACE on next instruction
                            blDLOGTraceProcess = false;
                            blDLOGTraceAdvancedParameterFound = false;
                        }
                        else
                        {
                            forceFieldTypeToValue = NeedsForcedSetOfFieldTypeForDLOGTrace(operand, startLocation, i, ref blDLOGTraceAdvancedParameterFound);
                        }
                    }
                    // End - Extra Taink for DLOG and TRACE

                    // Extra Taink for MOVC
                    if (mnemonic.MnemonicCommand == "MOVC")
                    {
                        // MOVC itself becomes position 1 after the increment below.
                        blMOVCProcessing = true;
                        cntMOVC = 0;
                        cntMOVC_DataLineBreaks = 0;
                    }

                    if (blMOVCProcessing)
                    {
                        cntMOVC = cntMOVC + 1;
                        // While a MOVC block is active, this result replaces any value the
                        // DLOG/TRACE check set above.
                        forceFieldTypeToValue = NeedsForcedSetOfFieldTypeForMOVC(cntMOVC, cntMOVC_DataLineBreaks);
                        // The fifth mnemonic's operand gives the number of data line breaks; if it
                        // is not an integer, the count stays 0 and the block ends at position 5.
                        // With "3" here, positions 6, 7 and 8 are forced to values and the block
                        // ends at 8.
                        if (cntMOVC == 5)
                        {
                            int n = 0;
                            if (int.TryParse(operand, out n))
                                cntMOVC_DataLineBreaks = n;
                        }
                        if (IsLastMnemonicForMOVC(cntMOVC, cntMOVC_DataLineBreaks))
                        {
                            // End processing MOVC on next instruction
                            blMOVCProcessing = false;
                        }
                    }
                    // End - Extra Taink for MOVC

                    if (!operand.Equals(String.Empty))
                    {
                        // Forced value operands are kept exactly as read. Other operands are
                        // normalized when they are a valid allocation number and then converted to
                        // the language-specific form, which reverses what Write stores. An empty
                        // operand skips all of this, so no symbol is looked up or added for it.
                        if (!forceFieldTypeToValue)
                        {
							if (GlobalFunctions.IsValidAllocationNumber(operand))
							{
								operand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand);
							}

							operand = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operand);
                        }

						// The lookup uses the converted operand, so a device stored in
						// language-independent form finds its existing symbol.
						ISymbol tempOperand = symbolTable.GetSymbol(operand);
						if (tempOperand != null)
						{
							mnemonic.Operand = operand;
							mnemonic.OperandSettingDataType = GlobalFunctions.GetOperandDataType(OperandSettingString);
						}
						else
						{

							// An operand the table lacks gets a new symbol, typed in this order of
							// checks: forced operands become values, numbers and hex strings
							// become constants, valid allocation numbers become devices, then
							// listed keywords and communication address names get their own types,
							// and anything else becomes a constant.
							tempOperand = new Symbol(operand, String.Empty, operand, true, -1);

							if (forceFieldTypeToValue)
							{
								tempOperand.SetSymbolType(EnumOperandFieldType.Value);
							}
							else
							{
								// Determine the type of the operand field
								if ((GlobalFunctions.IsNumericValue(operand)) || (GlobalFunctions.IsWindLDRHexString(operand)))
								{
									tempOperand.SetSymbolType(EnumOperandFieldType.ConstantType);
								}
								else if (GlobalFunctions.IsValidAllocationNumber(operand))
								{
									tempOperand.SetSymbolType(EnumOperandFieldType.eDevice);
								}
								else
								{
									switch (operand)
									{
										case "AND":
											tempOperand.SetSymbolType(EnumOperandFieldType.AND);
											break;
										case "OR":
											tempOperand.SetSymbolType(EnumOperandFieldType.OR);
											break;
										case "READ":
											tempOperand.SetSymbolType(EnumOperandFieldType.Read);
											break;
										case "WRITE":
											tempOperand.SetSymbolType(EnumOperandFieldType.Write);
											break;
										case "XOR":
											tempOperand.SetSymbolType(EnumOperandFieldType.Xor);
											break;
										case "ADD":
											tempOperand.SetSymbolType(EnumOperandFieldType.Add);
											break;
										case "BCD":
											tempOperand.SetSymbolType(EnumOperandFieldType.BCD);
											break;
										case "BIN":
											tempOperand.SetSymbolType(EnumOperandFieldType.Bin);
											break;
										case "LEVEL":
											tempOperand.SetSymbolType(EnumOperandFieldType.Level);
											break;
										case "SOT":
											tempOperand.SetSymbolType(EnumOperandFieldType.SOT);
											break;
										case "J2A1":
										case "K2C1":
										case "J8C1":
										case "K1A1":
										case "K4A1":
										case "J4CN1":
										case "J8AT1":
										case "L03A1":
										case "0-4095":
										case "L03AP1":
										case "0-50000":

											tempOperand.SetSymbolType(EnumOperandFieldType.CommunicationAddress);
											break;
										default:
											tempOperand.SetSymbolType(EnumOperandFieldType.ConstantType);
											break;
									}
								}
							}
							// After this, a later mnemonic with the same operand takes the
							// existing-symbol branch above.
							symbolTable.Add(tempOperand);
							mnemonic.Operand = operand;
						}
					}
                    mnemonic.RepeatChar = binaryReader.ReadByte();

                    UInt16 tempLength = 0;
                    tempLength = binaryReader.ReadUInt16();
                    mnemonic.MachineCodeBytes = (Int16)tempLength;
                    // This is set for every mnemonic from OperandSettingString, including
                    // mnemonics with an empty operand, and it replaces the value set in the
                    // existing-symbol branch.
                    mnemonic.OperandSettingDataType = GlobalFunctions.GetOperandDataTypeForMnemonics(OperandSettingString);

                    // Any data type other than EmptyField makes the mnemonic visible, even when
                    // its stored flag was "0".
                    if (!mnemonic.OperandSettingDataType.Equals(EnumOperandSettingDataType.EmptyField))
                    {
                        mnemonic.IsMnemonicVisible = true;
                    }
                    // read the machine code
                    for (int j = 0; j < tempLength; j++)
                    {
                        byte tempByte = 0;
                        tempByte = binaryReader.ReadByte();
                        mnemonic.SetMachineCode(j, tempByte);
                    }

                    // The location is read as two Int32 values, x then y.
                    Int32 x = binaryReader.ReadInt32();
                    Int32 y = binaryReader.ReadInt32();

                    mnemonic.Location = new System.Drawing.Point(x, y);

                    mnemonicList.AddMnemonic(mnemonic);
                }
            }
            catch (Exception e)
            {
                // On failure no partial list is returned, and the exception goes to the caller.
                mnemonicList = null;
                throw e;
            }

            return mnemonicList;
        }

        protected bool NeedsForcedSetOfFieldTypeForMOVC(int mnemonicIndex, int cntLineBreaks)
        {
            bool forcedTypeToValue = false;

            // Positions 1, 2, 3 and 5 are values, as are the cntLineBreaks positions after 5;
            // position 4 is not. With cntLineBreaks 2, positions 6 and 7 are forced and position 8
            // is not.
            if ((mnemonicIndex == 1) || (mnemonicIndex == 2) || (mnemonicIndex == 3) || (mnemonicIndex == 5) || ((6 <= mnemonicIndex) && (mnemonicIndex <= (5 + cntLineBreaks))))
            {
                forcedTypeToValue = true;
            }

            return forcedTypeToValue;
        }

        protected bool IsLastMnemonicForMOVC(int mnemonicIndex, int cntLineBreaks)
        {
            bool isLastMnemonic = false;

            // The block ends at position 5 plus the line break count, so with no line breaks it
            // ends at the fifth mnemonic.
            if (mnemonicIndex >= (5 + cntLineBreaks))
            {
                isLastMnemonic = true;
            }

            return isLastMnemonic;
        }

        protected bool NeedsForcedSetOfFieldTypeForDLOGTrace(string operand, int indexStartInstrunction, int index, ref bool isDLOGAdvanced)
        {
            bool forcedTypeToValue = false;

            // Check for 2nd param
            if (index == (indexStartInstrunction + 1))
            {
                forcedTypeToValue = true;
            }
            // Check for DLOG params
            else if (isDLOGAdvanced && (index == (indexStartInstrunction + 8)))
            {
                forcedTypeToValue = true;
            }
            // Check String Parameters
            else if (DLOGStringParam.FindIndex(n => operand.Contains(n)) != -1)
            {
                forcedTypeToValue = true;
            }

            // The Advanced flag is set only after the checks above, and only by an operand exactly
            // equal to "Advanced" six places after the start. For example, with DLOG at index 10,
            // "Advanced" at index 16 makes index 18 a forced value.
            if ((index == indexStartInstrunction + 6) && (operand == "Advanced"))
            {
                isDLOGAdvanced = true;
            }

            return forcedTypeToValue;
        }

        protected bool IsLastMnemonicForDLOGTrace(string mnemonicCommand)
        {
            // Empty commands continue the block. A DLOG or TRACE here does not end it, because the
            // caller restarts the block for that mnemonic.
            if ((mnemonicCommand == string.Empty) || (mnemonicCommand == "DLOG") || (mnemonicCommand == "TRACE"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a new empty list; neither plc nor codeFile is read.
        /// </summary>
        public IMnemonicList Read(IPlc plc, DataBuffer codeFile)
        {
            return new MnemonicList();
        }
    }
}
