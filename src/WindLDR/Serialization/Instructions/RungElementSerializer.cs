/*
 * Base class for the per-instruction serializers, holding the symbol table and file version they
 * share. Read and Write are overridden for each element kind, while the protected helpers here fix
 * the common encodings. Points are two unsigned 16-bit values, operands are an Int32 byte length
 * followed by the text, and communication data is a count followed by length-prefixed strings. On
 * reading, every operand string is resolved to a symbol, which is created in the table if absent,
 * so loading a rung can grow the symbol table.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses;
using WindLDR.TagManager;
using CI = global::CommonInterfaces;

namespace WindLDR.Serialization.Instructions
{
    public class RungElementSerializer
    {
        private ISymbolTable symbolTable;
        private int ladderFileVersion;

        public RungElementSerializer(ISymbolTable symbolTable, int ladderFileVersion)
        {
            this.symbolTable = symbolTable;
            this.ladderFileVersion = ladderFileVersion;
        }

        /// <summary>
        /// Leaves the symbol table null. ReadOperand and WriteOperand dereference it, so
        /// SymbolTable must be assigned before they run.
        /// </summary>
        public RungElementSerializer()
        {
        }

        /// <summary>
        /// The base version writes nothing and reports success; element kinds that have data
        /// override it.
        /// </summary>
        public virtual bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            return true;
        }

        public virtual IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            return null;
        }

        public virtual CI.IRungElementConfiguration ReadConfigurationData(int coilType, BinaryReader binaryReader)
        {
            return null;
        }

        /// <summary>
        /// X and Y are each two unsigned bytes, so coordinates read back in the range 0 to 65535.
        /// </summary>
        protected virtual Point ReadPoint(BinaryReader binaryReader)
        {
            UInt16 x = binaryReader.ReadUInt16();
            int y = binaryReader.ReadUInt16();
            return new Point(x, y);
        }

        protected virtual void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            int numOperands = binaryReader.ReadInt32();

            int arrayIndex = 0;

            for (int i = 0; i < numOperands; i++)
            {
                rungElement.SetOperand(arrayIndex++, ReadOperand(binaryReader));
            }
        }

        protected virtual OperandStruct ReadOperand(BinaryReader binaryReader)
        {
            // A zero length marks an empty operand slot and yields a default OperandStruct without
            // touching the symbol table.
            int labelLen = binaryReader.ReadInt32();

            if (labelLen == 0)
            {
                return new OperandStruct();
            }

            string label = ReadString(binaryReader, labelLen);
            return CreateOperandStruct(ValidateAndAddSymbol(label, symbolTable));
        }

        protected static EnumDataTypes GetDataTypeFromSerializableValue(byte dataType)
        {
            // Codes 1 to 7 mirror GetDataTypeSerializableValue. Code 0 gives NoDataType, and any
            // code above 7 falls back to Bit.
            switch (dataType)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                    return EnumDataTypes.Byte;
                case 2:
                    return EnumDataTypes.Integer;
                case 3:
                    return EnumDataTypes.Long;
                case 4:
                    return EnumDataTypes.Float;
                case 5:
                    return EnumDataTypes.Double;
                case 6:
                    return EnumDataTypes.String;
                case 7:
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.Bit;
            }
        }

        /// <summary>
        /// Maps an operand string to a symbol, adding a new one when none is found. Numeric and hex
        /// strings become constant symbols, allocation numbers are normalized before lookup, and
        /// anything else is looked up by tag name. Every path ends with the symbol marked used, and
        /// the caller gets the table's instance when one exists.
        /// </summary>
        protected ISymbol ValidateAndAddSymbol(string operand, ISymbolTable symbolTable)
        {
            ISymbol symbol = null;
            bool isNormalNumber = (GlobalFunctions.IsNumericValue(operand) || GlobalFunctions.IsWindLDRHexString(operand));
            bool isAllocationNumber = GlobalFunctions.IsValidAllocationNumber(operand);
            // Only text that passed neither test gets its decimal separator rewritten to the
            // invariant '.', preferring the current culture's separator and otherwise a comma; the
            // numeric test is then repeated. For example, under a culture that uses '.', the text
            // '1,5' contains no '.', so the comma branch turns it into '1.5'.
            if (isNormalNumber == false && isAllocationNumber == false)
            {
                string oldDecimalString = ",";
                String decimalString = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                if (operand.Contains(decimalString))
                {
                    operand = operand.Replace(decimalString, CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
                }
                else if (operand.Contains(oldDecimalString))
                {
                    operand = operand.Replace(oldDecimalString, CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
                }

                // The retry uses only IsNumericValue, so hex detection is not repeated on the
                // rewritten text.
                isNormalNumber = GlobalFunctions.IsNumericValue(operand);
            }

            if (isNormalNumber)
            {
                // The rewritten text, not the original, is the key for the lookup and for any new
                // constant symbol.
                symbol = symbolTable.Find(operand, EnumOperandFieldType.ConstantField, false);

                if (symbol == null)
                {
                    symbol = new Symbol(operand, string.Empty, operand, true, -1);
                    symbol.SetSymbolType(EnumOperandFieldType.ConstantField);
                    symbolTable.Add(symbol);
                }
            }
            else
            {
                if (isAllocationNumber)
                {
                    // The operand is converted into the language-specific form, so the device
                    // lookup and any new symbol both use that converted spelling.
                    operand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand);
                    operand = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operand);
                    symbol = symbolTable.Find(operand, EnumOperandFieldType.eDevice, false);
                }
                else
                {
                    symbol = symbolTable.GetSymbolFromTagName(operand);
                }

                // Device or tag text that is still unresolved becomes a new eDevice symbol named
                // by the operand itself.
                if (symbol == null)
                {
                    symbol = new Symbol(operand, string.Empty, operand, true, -1);
                    symbol.SetSymbolType(EnumOperandFieldType.eDevice);
                    symbolTable.Add(symbol);
                }
            }

            symbol.SetIsUsed(true);
            return symbol;
        }

        protected static OperandStruct CreateOperandStruct(ISymbol symbol)
        {
            // Only the symbol type and allocation number are carried over; the middle argument is
            // always false here.
            return new OperandStruct(symbol.GetSymbolType(),
                            false,
                            symbol.GetAllocationNumber());
        }

        protected string ReadString(BinaryReader reader, int length)
        {
            return LadderSerialiser.ReadString(reader, length);
        }

        protected void ReadCommunicationData(BinaryReader binaryReader, IRungElement rungElement)
        {
            int count = binaryReader.ReadInt32();
            int len = 0;

            for (int i = 0; i < count; i++)
            {
                len = binaryReader.ReadInt32();
                string data = ReadString(binaryReader, len);
                rungElement.SetCommunicationData(i, data);
            }
        }

        protected IRungElement GetNewRungElement(int coilType)
        {
            // New elements start at the origin, and callers overwrite the position with the points
            // read from the stream.
            return Rung.NewRungElementFromCoilType(coilType, new Point(0, 0), symbolTable);
        }

        protected static byte GetDataTypeSerializableValue(EnumDataTypes dataType)
        {
            // Bit and any unlisted type both encode as 0.
            switch (dataType)
            {
                case EnumDataTypes.Bit:
                    return 0;
                case EnumDataTypes.Byte:
                    return 1;
                case EnumDataTypes.Integer:
                    return 2;
                case EnumDataTypes.Long:
                    return 3;
                case EnumDataTypes.Float:
                    return 4;
                case EnumDataTypes.Double:
                    return 5;
                case EnumDataTypes.String:
                    return 6;
                case EnumDataTypes.Word:
                    return 7;
                default:
                    return 0;
            }
        }

        protected void WritePoint(DataBuffer dataBuffer, Point point)
        {
            // The casts wrap values outside 0 to 65535, so -1 is stored as 65535.
            dataBuffer.Add((ushort)point.X);
            dataBuffer.Add((ushort)point.Y);
        }

        protected virtual void WriteAllOperands(DataBuffer buffer, IRungElement rungElement)
        {
            int numOperands = rungElement.GetNoOfOperands();

            buffer.Add(numOperands);

            for (int i = 0; i < numOperands; i++)
            {
                WriteOperand(buffer, rungElement, i);
            }
        }

        protected virtual void WriteOperand(DataBuffer buffer, IRungElement rungElement, int operandIndex)
        {
            if (rungElement == null)
            {
                return;
            }

            // The operand's allocation number keys the lookup. When no symbol matches, the raw
            // allocation number is written instead.
            ISymbol symbol = symbolTable.Find(rungElement.GetOperand(operandIndex).AllocationNumber);

            string allocationNumber = string.Empty;

            if(symbol != null)
            {
                allocationNumber = symbol.GetLanguageIndependentAllocationNumber();
                // A language-independent allocation number of two or more characters starting with
                // 'U' is dropped, so the tag name is written instead. The same fallback applies
                // when the number is empty.
                if(allocationNumber.Length > 1 && allocationNumber.Substring(0, 1).Equals("U"))
                {
                    allocationNumber = string.Empty;
                }

                if (string.IsNullOrEmpty(allocationNumber))
                {
                    allocationNumber = symbol.GetLanguageIndependentTagName();
                }
            }
            else
            {
                allocationNumber = rungElement.GetOperand(operandIndex).AllocationNumber;
            }

            // The length prefix counts UTF-8 bytes, not characters, so 'é' counts as 2. This is
            // the length ReadOperand reads before the text.
            buffer.Add(System.Text.Encoding.UTF8.GetByteCount(allocationNumber));
            buffer.Add(System.Text.Encoding.UTF8.GetBytes(allocationNumber));
        }

        protected virtual void WriteCommunicationData(DataBuffer buffer, IRungElement rungElement)
        {
            int count = rungElement.GetCommunicationDataItemsInContainer();

            buffer.Add(count);

            for (int i = 0; i < count; i++)
            {
                // Null entries are written as zero-length strings, so the number of entries still
                // equals the count that ReadCommunicationData reads.
                if (rungElement.GetCommunicationData(i) != null)
                {
                    buffer.Add(System.Text.Encoding.UTF8.GetByteCount(rungElement.GetCommunicationData(i)));
                    buffer.Add(System.Text.Encoding.UTF8.GetBytes(rungElement.GetCommunicationData(i)));
                }
                else
                {
                    buffer.Add(System.Text.Encoding.UTF8.GetByteCount(string.Empty));
                    buffer.Add(System.Text.Encoding.UTF8.GetBytes(string.Empty));
                }
            }
        }

        protected virtual void WriteConfigurationData(DataBuffer buffer, CI.IRungElementConfiguration rungConfigurationData)
        {
        }

        protected ISymbolTable SymbolTable
        {
            get { return symbolTable; }
            set { symbolTable = value; }
        }

        protected int LadderFileVersion
        {
            get { return ladderFileVersion; }
            set { ladderFileVersion = value; }
        }
    }
}
