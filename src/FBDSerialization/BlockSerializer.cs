using System;
using System.Drawing;
using System.IO;
using System.Text;
using FBDSerialization.Factory;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace FBDSerialization
{
    /// <summary>
    /// This abstract class provides required generic methods for blocks specially function block and for wire also.
    /// </summary>
    public abstract class BlockSerializer
    {
        /// <summary>
        /// Passed to the symbol table helper on read and used to resolve allocation numbers on
        /// write; the parameterless constructor leaves it null, so WriteOperand and ReadOperand
        /// need the other constructor.
        /// </summary>
        private ISymbolTable symbolTable;
        /// <summary>
        /// Readers compare this against format thresholds, e.g. WireSerializer reads wire paths and
        /// displacements only when it is 161 or more, so the default of 160 skips them until a
        /// caller sets the real version.
        /// </summary>
        private int fileVersion = 160;

        public BlockSerializer(ISymbolTable symbolTab)
        {
            this.symbolTable = symbolTab;
        }
        public BlockSerializer()
        { }
        /// <summary>
        /// Write the Point data.
        /// </summary>
        /// <param name="dataBuffer">Byte Array.</param>
        /// <param name="point">Point Info.</param>
        protected void WritePoint(DataBuffer dataBuffer, Point point)
        {
            // Two Int32 values, X then Y, eight bytes in all; ReadPoint reads them back in the
            // same order.
            dataBuffer.Add(point.X);
            dataBuffer.Add(point.Y);
        }

        /// <summary>
        /// Read and create point data.
        /// </summary>
        /// <param name="binaryReader">Binary Reader.</param>
        /// <returns>Return Point.</returns>
        protected Point ReadPoint(BinaryReader binaryReader)
        {
            int x = binaryReader.ReadInt32();
            int y = binaryReader.ReadInt32();

            return new Point(x, y);
        }

        /// <summary>
        /// Serialize the operand (Tag name).
        /// </summary>
        /// <param name="buffer">Byte Array.</param>
        /// <param name="operand">Operand.</param>
        protected void WriteOperand(DataBuffer buffer, OperandStruct operand)
        {
            // A null operand writes nothing, not even a length, so the reader's stream position
            // would differ from the writer's for such a block.
            if (operand == null)
                return;

            ISymbol symbol = symbolTable.Find(operand.AllocationNumber);
            string operandString = string.Empty;
            if (symbol != null)
            {
                // The allocation number is preferred because it does not depend on the display
                // language; the tag name is the fallback.
                operandString = symbol.GetLanguageIndependentAllocationNumber();

                //Exclude user allocation numbers; the tag name is written for them instead.
                if (operandString.Length > 1 && operandString.Substring(0, 1).Equals("U"))
                    operandString = string.Empty;

                if (string.IsNullOrEmpty(operandString))
                    operandString = symbol.GetLanguageIndependentTagName();
            }

            // The length is the UTF-8 byte count, not the character count, so multibyte tag names
            // round-trip; an empty string is written as a single zero length.
            buffer.Add(Encoding.UTF8.GetByteCount(operandString));
            buffer.Add(Encoding.UTF8.GetBytes(operandString));
        }

        /// <summary>
        /// Create Operand from Read Bytes.
        /// </summary>
        /// <param name="binaryReader">Reader Info.</param>
        /// <returns>Return Operand Info.</returns>
        protected virtual OperandStruct ReadOperand(BinaryReader binaryReader)
        {
            int operandLength = binaryReader.ReadInt32();

            // A zero length yields a default OperandStruct and adds nothing to the symbol table.
            if (operandLength == 0)
                return new OperandStruct();
            
            string operand = ReadString(binaryReader, operandLength);
            //added below condition for converting user tag having 1digit to the format like M/0.
            if (!GlobalFunctions.IsWindLDRDigit(operand))
                operand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand);
            // Reading an operand can add a new entry to the symbol table as a side effect.
            return SerializationUtility.AddNewDeviceAddressToSymbolTable(symbolTable, operand);
        }

        /// <summary>
        /// Create OperandStruct for the symbol.
        /// </summary>
        /// <param name="symbol">Operand.</param>
        /// <returns>Return OperandStruct.</returns>
        protected static OperandStruct CreateOperandStruct(ISymbol symbol)
        {
            // The second argument is always false here, as in SerializationUtility.
            return new OperandStruct(symbol.GetSymbolType(), false, symbol.GetAllocationNumber());
        }

        protected string ReadString(BinaryReader reader, int length)
        {
            // The length is a byte count, matching the UTF-8 byte count written by WriteOperand.
            byte[] stringBuffer = reader.ReadBytes(length);
            return Encoding.UTF8.GetString(stringBuffer);
        }

        public int FileVersion
        {
            get { return fileVersion; }
            set { fileVersion = value; }
        }
    }
}
