/*
 * Converts a data-logging ladder instruction to and from the binary ladder stream. Write emits the
 * coil type, input and end positions, a constant 1, the operand count, the operands, a data type
 * byte, a repeat-flag byte and the communication data. Read receives the coil type as an argument
 * and consumes the rest in that order. Operands are laid out by slot: slot 1 is read back as a tag
 * name, slots 2 and 3 as word devices, a "0" in slot 4 ends the list, and later non-text slots
 * carry a data-type string. Values are resolved through the shared symbol table before writing.
 */
using System;

using WindLDR.Globals;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Serialization.Instructions.AdvancedInstructions;
using System.Text;

namespace Serialization
{
    namespace Instructions
	{
		
		namespace AdvancedInstructions
		{
			
			namespace Logging
			{

                public class DataLogInstructionSerializer : AdvancedInstructionSerializer
                {                
                    /// <summary>
                    /// Stores the symbol table and file version on this instance as well as passing
                    /// them to the base: the operand writers resolve values through SymbolTable,
                    /// and Read branches on LadderFileVersion.
                    /// </summary>
                    public DataLogInstructionSerializer(ISymbolTable symbolTable, int ladderFileVersion) 
                        :base(symbolTable, ladderFileVersion)
					{
                        this.SymbolTable = symbolTable;
                        this.LadderFileVersion = ladderFileVersion;
					}

					#region IRungSerializer Members

					/// <summary>
					/// Rebuilds the element by consuming fields in exactly the order Write emits
					/// them after the coil type. A change to Write's layout must be mirrored here,
					/// or every later field is read from the wrong offset.
					/// </summary>
					public override IRungElement Read(int coilType, System.IO.BinaryReader binaryReader)
					{
						IRungElement rungElement = GetNewRungElement(coilType);

						// One start point per input position, then the single end point, as Write
						// stores them.
						for (int count = 0; count < rungElement.GetNoOfInputPositions(); count++)
						{
							rungElement.SetStartPosition(count, ReadPoint(binaryReader));
						}

						rungElement.EndPosition = ReadPoint(binaryReader);

						// Consumes the Int32 that Write stores as addValue (always 1) ahead of the
						// operand count, keeping the reader aligned.
						int no = binaryReader.ReadInt32();

						// Reads the operand count and the operands; it stops early at slot 4 in
						// the same case where Write stops.
						ReadAllOperandWithDataType(binaryReader, rungElement);
                        rungElement.DataType = GetDataTypeFromSerializableValue(binaryReader.ReadByte());

                        // Bit k of this byte is the repeat flag of operand k+1, the same mapping
                        // Write uses. For example, 0x05 sets flags 1 and 3 and clears the others.
                        byte repeatFlag = binaryReader.ReadByte();

                        for (int count = 0; count < rungElement.GetNoOfOperands(); count++)
                        {
                            bool isRepeat = (repeatFlag & (1 << count)) != 0;
                            rungElement.SetRepeatFlag(count + 1, isRepeat);
                        }


                        // Files before version 892 hold no communication data block, so nothing is
                        // read and the container stays as GetNewRungElement created it.
                        if (this.LadderFileVersion >= 892)
                        {
                            ReadCommunicationData(binaryReader, rungElement);
                        }

                        //Read the last of configuration instruction
                        
                        int dataCount = rungElement.GetCommunicationDataItemsInContainer();
                        // With no communication data, all 15 configuration strings get their
                        // defaults at indices 0 to 14.
                        if (dataCount == 0)
                        {
                            int count = 0;

                            rungElement.SetCommunicationData(count++, string.Empty );
                            rungElement.SetCommunicationData(count++, "Option");
                            rungElement.SetCommunicationData(count++, "Basic");
                            rungElement.SetCommunicationData(count++, "-");
                            rungElement.SetCommunicationData(count++, "Output");
                            rungElement.SetCommunicationData(count++, "Optional \"Time\"");
                            rungElement.SetCommunicationData(count++, "Device address");
                            rungElement.SetCommunicationData(count++, "ASCII");
                            rungElement.SetCommunicationData(count++, "-");
                            rungElement.SetCommunicationData(count++, "Disabled");
                            rungElement.SetCommunicationData(count++, "Output date and time");
                            rungElement.SetCommunicationData(count++, "Disabled");
                            rungElement.SetCommunicationData(count++, "-");
                            rungElement.SetCommunicationData(count++, "-");
                            rungElement.SetCommunicationData(count++, "-");
                        }
                        else if (81300 > this.LadderFileVersion)
                        {
                            // Files older than 81300 that do carry data hold a shorter list. The
                            // six strings appended after the last read item equal default entries
                            // 9 to 14 above, so a file with nine items ends with the same
                            // fifteen-entry layout.
                            int offset = dataCount;

                            rungElement.SetCommunicationData(offset++, "Disabled");
                            rungElement.SetCommunicationData(offset++, "Output date and time");
                            rungElement.SetCommunicationData(offset++, "Disabled");
                            rungElement.SetCommunicationData(offset++, "-");
                            rungElement.SetCommunicationData(offset++, "-");
                            rungElement.SetCommunicationData(offset++, "-");
                        }

						return rungElement;
					}

					/// <summary>
					/// Emits the layout Read expects, resolving each operand's text through the
					/// symbol table, and returns true once every field is added.
					/// </summary>
					public override bool Write(IRungElement rungElement, DataBuffer buffer)
					{
						// Written as the Int32 that Read skips just before the operand count.
						int addValue = 1;
						byte repeatFlag = 0x00;

						// Read does not consume this value itself; it is handed the coil type as
						// its coilType argument.
						buffer.Add(rungElement.GetCoilType());

						{
							for (int index = 0; index < rungElement.GetNoOfInputPositions(); index++)
							{
								WritePoint(buffer, rungElement.GetStartPosition(index));
							}

							WritePoint(buffer, rungElement.EndPosition);
						}

						buffer.Add(addValue);

						// The full operand count is written even when the loop below stops at slot
						// 4; Read breaks at the same slot, so it never tries to read the unwritten
						// slots.
						int no = rungElement.GetNoOfOperands();
						buffer.Add(no);

                        for (int count = 0; count < no; count++)
                        {
                            OperandStruct operand = rungElement.GetOperand(count);
                            string dataType = rungElement.GetOperandFieldType(count).ToString();

                            // A "0" in slot 4 ends the list: only its value is written, the loop
                            // breaks, and no later operand or repeat bit is emitted.
                            if (count == 4 && operand.AllocationNumber.Equals("0"))
                            {
                                buffer.Add(Encoding.UTF8.GetByteCount(operand.AllocationNumber));
                                buffer.Add(Encoding.UTF8.GetBytes(operand.AllocationNumber));
                                break;
                            }
                            else if (count > 4 &&
								(operand.EnumOperandFieldType != EnumOperandFieldType.Text &&
								operand.EnumOperandFieldType != EnumOperandFieldType.CHKSMTEXT))
                            {
                                // An empty allocation is written as an empty value with a literal
                                // number type, so Read finds a value and type for this slot.
                                if (operand.AllocationNumber == "")
                                {
                                    dataType = EnumOperandSettingDataType.LIT_NUM.ToString();

                                    buffer.Add(Encoding.UTF8.GetByteCount(operand.AllocationNumber));
                                    buffer.Add(Encoding.UTF8.GetBytes(operand.AllocationNumber));

                                    buffer.Add(Encoding.UTF8.GetByteCount(dataType));
                                    buffer.Add(Encoding.UTF8.GetBytes(dataType));
                                }
                                else
                                {
    								// A logged device is an OperandSetting; the count after it (a
    								// constant from the dialog) is written as a literal number.
    								dataType = ((operand as OperandSetting)?.OperandDataType ?? EnumOperandSettingDataType.LIT_NUM).ToString();

                                    // Resolution order: the symbol's language-independent
                                    // allocation number, unless it starts with "U" and is longer
                                    // than one character (e.g. "U5"), then the symbol's tag name.
                                    // With no symbol, the stored text is written as is.
                                    ISymbol symbol = SymbolTable.Find(operand.AllocationNumber);
                                    string operandValue = String.Empty;
                                    if (symbol != null)
                                    {
                                        operandValue = symbol.GetLanguageIndependentAllocationNumber();

                                        if (operandValue.Length > 1 && operandValue.Substring(0, 1).Equals("U"))
                                        {
                                            operandValue = String.Empty;
                                        }

                                        if (string.IsNullOrEmpty(operandValue))
                                        {
                                            operandValue = symbol.GetLanguageIndependentTagName();
                                        }
                                    }
                                    else
                                    {
                                        operandValue = operand.AllocationNumber;
                                    }

                                    buffer.Add(Encoding.UTF8.GetByteCount(operandValue));
                                    buffer.Add(Encoding.UTF8.GetBytes(operandValue));

                                    buffer.Add(Encoding.UTF8.GetByteCount(dataType));
                                    buffer.Add(Encoding.UTF8.GetBytes(dataType));
                                }
                            }
                            else
                            {
                                string operandValue = String.Empty;
                                // Tag-name operands are written as stored, with no symbol lookup.
                                // Other operands in slots 0 to 4, and text operands beyond slot 4,
                                // use the same resolution as the logging slots.
                                if (operand.EnumOperandFieldType == EnumOperandFieldType.TAGNAME)
                                {
                                    operandValue = operand.AllocationNumber;
                                }
                                else
                                {
                                    ISymbol symbol = SymbolTable.Find(operand.AllocationNumber);
                                    if (symbol != null)
                                    {
                                        operandValue = symbol.GetLanguageIndependentAllocationNumber();

                                        if (operandValue.Length > 1 && operandValue.Substring(0, 1).Equals("U"))
                                        {
                                            operandValue = string.Empty;
                                        }

                                        if (string.IsNullOrEmpty(operandValue))
                                        {
                                            operandValue = symbol.GetLanguageIndependentTagName();
                                        }
                                    }
                                    else
                                    {
                                        operandValue = operand.AllocationNumber;
                                    }
                                }

                                buffer.Add(Encoding.UTF8.GetByteCount(operandValue));
                                buffer.Add(Encoding.UTF8.GetBytes(operandValue));
                            }

                            // Operand index count sets bit count-1, so bit k again means operand
                            // k+1 as Read expects; a repeat on operand 3 sets 0x04.
                            if (rungElement.GetRepeatFlag(count))
                            {
                                repeatFlag |= (byte)(1 << (count - 1));
                            }
                        }

                        // The data type byte and repeat byte follow the operands, then the
                        // communication data, which Read only looks for in files of version 892 or
                        // later.
                        buffer.Add(GetDataTypeSerializableValue(rungElement.DataType));
                        buffer.Add(repeatFlag);

                        WriteCommunicationData(buffer, rungElement);

						return true;
					}
                    #endregion

                    /// <summary>
                    /// Writes the operand count, then each operand through WriteOperand, so every
                    /// entry carries a value string and a field-type string.
                    /// </summary>
                    protected override void WriteAllOperands(DataBuffer buffer, IRungElement rungElement)
                    {
                        int operandCount = rungElement.GetNoOfOperands();
                        buffer.Add(operandCount);

                        for (int operandCnt = 0; operandCnt < operandCount; operandCnt++)
                        {
                            this.WriteOperand(buffer, rungElement, operandCnt);
                        }
                    }

                    /// <summary>
                    /// Writes the operand at operandIndex together with its data type, so
                    /// WriteAllOperands emits each operand once.
                    /// </summary>
                    protected override void WriteOperand(DataBuffer buffer, IRungElement rungElement, int operandIndex)
                    {
                        //we need to serialize extra field
                        int index = operandIndex;
                        {
                            // Same resolution as Write: the allocation number unless it starts
                            // with "U" and is longer than one character, then the tag name, and
                            // without a symbol the raw stored text.
                            OperandStruct operand = rungElement.GetOperand(index);
                            ISymbol symbol = SymbolTable.Find(rungElement.GetOperand(index).AllocationNumber);
                            String operandValue = String.Empty;
                            if (symbol != null)
                            {
                                operandValue = symbol.GetLanguageIndependentAllocationNumber();

                                if (operandValue.Length > 1 && operandValue.Substring(0, 1).Equals("U"))
                                {
                                    operandValue = string.Empty;
                                }

                                if (string.IsNullOrEmpty(operandValue))
                                {
                                    operandValue = symbol.GetLanguageIndependentTagName();
                                }
                            }
                            else
                            {
                                operandValue = operand.AllocationNumber;
                            }

                            // Unlike Write's logging slots, the type written here is the operand's
                            // field type name, not a logging data type.
                            string dataType = rungElement.GetOperandFieldType(index).ToString();

                            buffer.Add(Encoding.UTF8.GetByteCount(operandValue));
                            buffer.Add(Encoding.UTF8.GetBytes(operandValue));
                            buffer.Add(Encoding.UTF8.GetByteCount(dataType));
                            buffer.Add(Encoding.UTF8.GetBytes(dataType));
                        }
                    }

                    /// <summary>
                    /// Virtual, so a derived serializer can change the per-slot layout. Slots left
                    /// unread after an early stop at slot 4 are never set on the element.
                    /// </summary>
                    protected virtual void ReadAllOperandWithDataType(System.IO.BinaryReader binaryReader, IRungElement rungElement)
                    {
                        int noOfOperands = binaryReader.ReadInt32();
                        int length = 0;
                        string dataType = string.Empty;
                        OperandStruct operand = null;

                        for (int opIndex = 0; opIndex < noOfOperands; opIndex++)
                        {
                            if (opIndex == 1)
                            {
                                // Slot 1 is a bare length-prefixed string with no type. A zero
                                // length gives an empty tag name without calling ReadString.
                                int bytesToRead = binaryReader.ReadInt32();
                                string operandString = bytesToRead != 0 ? ReadString(binaryReader, bytesToRead) : string.Empty;
                                operand = new OperandStruct(EnumOperandFieldType.TAGNAME, false, operandString);
                            }
                            else
                            {
                                operand = ReadOperand(binaryReader);
                                // D1 and D2 are word devices, as the dialog hands them back (its
                                // own check is theirs; Convert does not check them again).
                                if (opIndex == 2 || opIndex == 3)
                                {
                                    operand.EnumOperandFieldType = EnumOperandFieldType.WordDevice;
                                }
                            }

                            // Mirrors Write's early stop: the "0" operand is kept and nothing
                            // after slot 4 is read.
                            if (opIndex == 4 && operand.AllocationNumber.Equals("0"))
                            {
                                rungElement.SetOperand(opIndex, operand);
                                break;
                            }
                            else if (opIndex > 4 && operand.EnumOperandFieldType != EnumOperandFieldType.Text && operand.EnumOperandFieldType != EnumOperandFieldType.CHKSMTEXT)
                            {
                                // Write places a data-type string after each non-text value beyond
                                // slot 4. It is mapped to a logging data type, and the slot is
                                // stored as an OperandSetting with the GENERAL field type and its
                                // repeat flag set.
                                length = binaryReader.ReadInt32();
                                dataType = length == 0 ? string.Empty : ReadString(binaryReader, length);

                                OperandSetting operandSetting = new OperandSetting();
                                operandSetting.AllocationNumber = operand.AllocationNumber;
                                operandSetting.EnumOperandFieldType = EnumOperandFieldType.GENERAL;
                                operandSetting.OperandDataType = GlobalFunctions.GetLoggingDataType(dataType);
                                operandSetting.RepeatFlag = true;

                                rungElement.SetOperand(opIndex, operandSetting);
                            }
                            else
                            {
                                // All remaining slots, including the tag name built for slot 1,
                                // are stored as read.
                                rungElement.SetOperand(opIndex, operand);
                            }
                        }
                    }
                }
            }
		}
	}
}
