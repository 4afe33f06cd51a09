/*
 * Writes and reads the common part of a function block record and gives subclasses hooks for the
 * data specific to each block type. A record is a ushort block type, a ushort block number and the
 * start point. Except for BACnet and Modbus blocks, the operand comes next and then, for a listed
 * set of types, one ushort invert flag per input connector followed by one per output connector.
 * The type-specific data comes last. Serialize writes the type itself, but Deserialize expects the
 * caller to have read it already and receives it as an argument. Helpers encode strings as an int
 * UTF-8 byte length plus the bytes, presets as one such string each, and data types as single byte
 * codes.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDDataClasses.Wire;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace FBDSerialization
{
    /// <summary>
    /// Without overrides, a block's record ends after the common part, since both type-specific
    /// hooks do nothing here. Subclasses override them to append and read their own fields after
    /// the common ones.
    /// </summary>
    public class FunctionBlockSerializer : BlockSerializer
    {
        #region Private Members

        /// <summary>
        /// Object of ISymbolTable interface
        /// </summary>
        protected ISymbolTable symbolTable;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Consturctor
        /// </summary>
        public FunctionBlockSerializer()
        { }

        /// <summary>
        /// Consturctor for FunctionBlockSerialzer class
        /// </summary>
        /// <param name="SymbolTable">Function block is related to the symbol table 
        /// so we are getting this class instance from the one who is consturcting it.
        ///  Ex--> FBDSerializeObjectCreator
        /// </param>
        public FunctionBlockSerializer(ISymbolTable symbolTable)
            :base(symbolTable)
        {
            // This field and the base class's own table are both set from the same argument. With
            // the parameterless constructor both stay null, so the inherited operand read and
            // write need this constructor.
            this.symbolTable = symbolTable;
        } 
        #endregion

        #region Public Methods
        
        public void Serialize(IFunctionBlock block, DataBuffer buffer)
        {
            buffer.Add((ushort)block.FunctionBlockType);
            
            //For Plant Parameter we are not sending it from here.
            //Because for special functional block ,this is not in this order.
            //If we will try to accumulate operand data first and later write function type and function specific data and operand
            //at the end we will solve this issue so if you are adding operand first, then write block type here.
            buffer.Add((ushort)block.BlockNumber);
            // The point is written as two ints, X then Y, and ReadPoint reads them back in the
            // same order.
            WritePoint(buffer, block.StartPosition);

            // BACnet and Modbus blocks store no operand and no invert flags. Deserialize tests the
            // same two types, so the two methods must change together.
            if (!block.FunctionBlockType.Equals(FBType.BACNET_FB) && (!block.FunctionBlockType.Equals(FBType.MODBUS_FB)))
            {
                WriteOperand(buffer, block.OperandStructure);
                WriteBlockInvertSelectionInfo(block, buffer);
            }

            // Called last, so subclass data always follows the common fields.
            WriteFunctionBlockSpecificData(buffer, block);
        }

        private void WriteBlockInvertSelectionInfo(IFunctionBlock block, DataBuffer buffer)
        {
            // This type list must match the one in ReadBlockInvertSelectionInfo exactly. A type
            // present in only one of the two lists would shift every later byte of the stream.
            if (block.FunctionBlockType == FBType.COMPARE_EXPRESSION ||
               block.FunctionBlockType == FBType.COUNTER ||
               block.FunctionBlockType == FBType.TIMER_ON ||
               block.FunctionBlockType == FBType.MULTIPLE_BIT_OPERATION ||
               block.FunctionBlockType == FBType.DOUBLE_INT_CONVERSION ||
               block.FunctionBlockType == FBType.INT_TO_DOUBLE_CONVERSION ||
               block.FunctionBlockType == FBType.INT_CONVERSION ||
               block.FunctionBlockType == FBType.DOUBLE_DIRECT_SET ||
               block.FunctionBlockType == FBType.DOUBLE_IB3_COMP ||
               block.FunctionBlockType == FBType.BIT_STORE ||
               block.FunctionBlockType == FBType.SET_BIT ||
               block.FunctionBlockType == FBType.RSET_BIT ||
               block.FunctionBlockType == FBType.FAILSAVE_SET_BIT ||
               block.FunctionBlockType == FBType.FAILSAVE_RSET_BIT ||
               block.FunctionBlockType == FBType.FIFO_FB ||
               block.FunctionBlockType == FBType.DOUBBLOCK_SLIDEWITCH ||
               block.FunctionBlockType == FBType.DOUBBLOCK_UP_DN_CNTR ||
               block.FunctionBlockType == FBType.DOUBBLOCK_UP_DN_CNTR_64 ||
               block.FunctionBlockType == FBType.DOUBLE_INT_CONST_CONV ||
               block.FunctionBlockType == FBType.INT_CONST_CONV ||
               block.FunctionBlockType == FBType.BURN_TIMER_STANDARD ||
               block.FunctionBlockType == FBType.BURN_TIMER_INTERMITTENT ||
               block.FunctionBlockType == FBType.TIMER_DETECTION ||
               block.FunctionBlockType == FBType.COMPARE_EXPRESSION_ANALOG ||
               block.FunctionBlockType == FBType.BIT_ROTATE ||
               block.FunctionBlockType == FBType.NUMBER_CONVERSION ||
               block.FunctionBlockType == FBType.BLOCK_RANGE_INT_COMP ||
               block.FunctionBlockType == FBType.BLOCK_RANGE_DINT_COMP ||
               block.FunctionBlockType == FBType.BLOCK_RANGE_FLT_COMP ||
               block.FunctionBlockType == FBType.BACNET_MODBUS_INPUT ||
               block.FunctionBlockType == FBType.BACNET_MODBUS_OUTPUT ||
               block.FunctionBlockType == FBType.INTEGER_BIT_OPERATION)
            {
                // Each flag is one ushort, 1 for inverted and 0 otherwise, with inputs first in
                // connector order and then outputs. For example, a block with two inputs and one
                // output adds 6 bytes.
                foreach (IFBConnector connector in block.InputConnectors)
                {
                    // The cast requires each input connector to be an InputConnector; any other
                    // implementation throws InvalidCastException.
                    InputConnector inputConnector = (InputConnector)connector;

                    if (inputConnector.IsInverted)
                        buffer.Add((ushort)1);
                    else
                        buffer.Add((ushort)0);

                }
                foreach (IFBConnector connector in block.OutputConnectors)
                {
                    OutputConnector outputConnector = (OutputConnector)connector;

                    if (outputConnector.IsInverted)
                        buffer.Add((ushort)1);
                    else
                        buffer.Add((ushort)0);

                }
            }

        }

        /// <summary>
        /// Called after the common fields; the base version writes nothing.
        /// </summary>
        public virtual void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
        }


        /// <summary>
        /// Reads in the order Serialize wrote, minus the type, which the caller has already
        /// consumed and passes in as blockType.
        /// </summary>
        public IFBEntity Deserialize(int blockType, BinaryReader reader)
        {
            ushort blockNumber = reader.ReadUInt16();
            Point startPosition = ReadPoint(reader);
            // The invert flags and presets read later are counted from this new block's connectors
            // and operand list, not from the stream.
            IFunctionBlock block = FBProvider.Instance.GetFBFunctionBlock((FBType)blockType, startPosition);
            
            // If no block can be created for the type, nothing further is read and null is
            // returned.
            if (block != null)
            {
                block.BlockNumber = blockNumber;
                if (!block.FunctionBlockType.Equals(FBType.BACNET_FB) && (!block.FunctionBlockType.Equals(FBType.MODBUS_FB)))
                {
                    block.OperandStructure = ReadOperand(reader);
                    ReadBlockInvertSelectionInfo(block, reader);
                }
                ReadFunctionBlockSpecificData(reader, block);
            }

            return block;
        }

        private void ReadBlockInvertSelectionInfo(IFunctionBlock block, BinaryReader reader)
        {
            if (block.FunctionBlockType == FBType.COMPARE_EXPRESSION ||
              block.FunctionBlockType == FBType.COUNTER ||
              block.FunctionBlockType == FBType.TIMER_ON ||
              block.FunctionBlockType == FBType.MULTIPLE_BIT_OPERATION ||
              block.FunctionBlockType == FBType.DOUBLE_INT_CONVERSION ||
               block.FunctionBlockType == FBType.INT_TO_DOUBLE_CONVERSION ||
               block.FunctionBlockType == FBType.INT_CONVERSION ||
               block.FunctionBlockType == FBType.DOUBLE_DIRECT_SET ||
               block.FunctionBlockType == FBType.DOUBLE_IB3_COMP ||
               block.FunctionBlockType == FBType.BIT_STORE ||
               block.FunctionBlockType == FBType.SET_BIT ||
               block.FunctionBlockType == FBType.RSET_BIT ||
               block.FunctionBlockType == FBType.FAILSAVE_SET_BIT ||
               block.FunctionBlockType == FBType.FAILSAVE_RSET_BIT ||
               block.FunctionBlockType == FBType.FIFO_FB ||
               block.FunctionBlockType == FBType.DOUBBLOCK_SLIDEWITCH ||
               block.FunctionBlockType == FBType.DOUBBLOCK_UP_DN_CNTR ||
               block.FunctionBlockType == FBType.DOUBBLOCK_UP_DN_CNTR_64 ||
               block.FunctionBlockType == FBType.DOUBLE_INT_CONST_CONV ||
               block.FunctionBlockType == FBType.INT_CONST_CONV ||
               block.FunctionBlockType == FBType.BURN_TIMER_STANDARD ||
               block.FunctionBlockType == FBType.BURN_TIMER_INTERMITTENT ||
               block.FunctionBlockType == FBType.TIMER_DETECTION ||
               block.FunctionBlockType == FBType.COMPARE_EXPRESSION_ANALOG ||
               block.FunctionBlockType == FBType.BIT_ROTATE ||
               block.FunctionBlockType == FBType.NUMBER_CONVERSION ||
               block.FunctionBlockType == FBType.BLOCK_RANGE_INT_COMP ||
               block.FunctionBlockType == FBType.BLOCK_RANGE_DINT_COMP ||
               block.FunctionBlockType == FBType.BLOCK_RANGE_FLT_COMP ||
               block.FunctionBlockType == FBType.BACNET_MODBUS_INPUT ||
               block.FunctionBlockType == FBType.BACNET_MODBUS_OUTPUT  ||
               block.FunctionBlockType == FBType.INTEGER_BIT_OPERATION)
            {
                foreach (IFBConnector connector in block.InputConnectors)
                {
                    InputConnector inputConnector = (InputConnector)connector;
                    ushort connectorInvertedInfo = reader.ReadUInt16();
                    // Only the value 1 sets the flag. Any other value leaves the connector as the
                    // new block created it.
                    if (connectorInvertedInfo == 1)
                        inputConnector.IsInverted = true;

                }
                foreach (IFBConnector connector in block.OutputConnectors)
                {
                    OutputConnector outputConnector = (OutputConnector)connector;
                    ushort connectorInvertedInfo = reader.ReadUInt16();
                    if (connectorInvertedInfo == 1)
                        outputConnector.IsInverted = true;

                }

            }

        }

        /// <summary>
        /// Counterpart of WriteFunctionBlockSpecificData; the base version reads nothing.
        /// </summary>
        public virtual void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
        } 

        /// <summary>
        /// Reads a string written by WriteDataToBuffer: an int byte length, then that many UTF-8
        /// bytes. A length of 0 gives an empty string.
        /// </summary>
        protected string ReadString(BinaryReader reader)
        {
            int length = reader.ReadInt32();
            byte[] dataInBytes = reader.ReadBytes(length);
            return Encoding.UTF8.GetString(dataInBytes).ToString();
        }

        /// <summary>
        /// The prefix is the byte count, so "ab" writes 2 and then 2 bytes, and any multi-byte
        /// character counts for more than one.
        /// </summary>
        protected void WriteDataToBuffer(DataBuffer buffer, string str)
        {
            buffer.Add(Encoding.UTF8.GetByteCount(str));
            buffer.Add(Encoding.UTF8.GetBytes(str));
        }

        /// <summary>
        /// Each preset of the block (a device address or a constant), as many as its type has, as
        /// a UTF-8 string.
        /// </summary>
        protected void WritePresets(DataBuffer buffer, IFunctionBlock block)
        {
            foreach (OperandStruct preset in block.ListOfSecondryOperands)
            {
                // A null allocation number is written as an empty string, so every preset still
                // takes its slot: a 4-byte zero length with no bytes after it.
                WriteDataToBuffer(buffer, preset.AllocationNumber ?? string.Empty);
            }
        }

        /// <summary>
        /// The block's presets, the counterpart of WritePresets.
        /// </summary>
        protected void ReadPresets(BinaryReader reader, IFunctionBlock block)
        {
            // The number of presets comes from the block's own operand list, not from the stream.
            // A block type must therefore have as many presets when read as it had when written.
            for (int index = 0; index < block.ListOfSecondryOperands.Count; index++)
            {
                block.SetOperandStructValue(index, ReadString(reader));
            }
        }

        /// <summary>
        /// The base versions store and return no configuration; only overrides give these methods
        /// meaning.
        /// </summary>
        protected virtual void WriteConfigurationData(DataBuffer buffer, IRungElementConfiguration rungConfigurationData)
        {
        }
        public virtual IRungElementConfiguration ReadConfigurationData(IFunctionBlock block, BinaryReader binaryReader)
        {
            return null;
        }


        /// <summary>
        /// For example, Float is written as 3 and read back as Float. A type with no case here is
        /// written as 0.
        /// </summary>
        protected static byte GetDataTypeSerializableValue(EnumDataTypes dataType)
        {
            switch (dataType)
            {
                case EnumDataTypes.Integer: return 1;
                case EnumDataTypes.Long: return 2;
                case EnumDataTypes.Float: return 3;
                case EnumDataTypes.Bit: return 4;
                case EnumDataTypes.String: return 5;
                case EnumDataTypes.NoDataType: return 6;
                default: return 0;
            }
        }

        #endregion

        #region Properties

        protected ISymbolTable SymbolTable
        {
            get { return symbolTable; }
            set { symbolTable = value; }
        } 

        #endregion


        /// <summary>
        /// Both 6 and any unknown code, 0 included, map to NoDataType. A type that was written as 0
        /// therefore comes back as NoDataType.
        /// </summary>
        protected static EnumDataTypes GetDataTypeFromSerializableValue(byte dataType)
        {
            switch (dataType)
            {
                case 1: return EnumDataTypes.Integer;
                case 2: return EnumDataTypes.Long;
                case 3: return EnumDataTypes.Float;
                case 4: return EnumDataTypes.Bit;
                case 5: return EnumDataTypes.String;
                case 6: return EnumDataTypes.NoDataType;
                default: return EnumDataTypes.NoDataType;
            }
        }
    }
}
