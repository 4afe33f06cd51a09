using System;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.MacroInstructions
{
    /// <summary>
    /// /Provides reading and writing C macro instruction
    /// </summary>
    public class CMacroSerialization : MacroInstructionSerializer
    {
        public CMacroSerialization( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }

        /// <summary>
        /// Writes the rung element into a stream
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="rungElement"></param>
        /// <returns>
        /// Returns true if it is able to write else returns false
        /// </returns>

        public override bool Write( IRungElement rungElement, DataBuffer buffer )
        {
            try
            {
                buffer.Add( rungElement.GetCoilType() );
                WritePoint( buffer, rungElement.GetStartPosition( 0 ) );
                WritePoint( buffer, rungElement.EndPosition );
                // Constant 1 that Read skips with ReadInt32 before the operand count.
                buffer.Add( 1 );
                WriteAllOperands( buffer, rungElement );
                // The data type byte and a zero byte follow the operands, and Read skips both.
                buffer.Add( RungElementSerializer.GetDataTypeSerializableValue( rungElement.DataType ) );
                buffer.Add( (byte)0 );
                // MacroReadWrite and MacroStartingType are stored only from version 5 on, as two
                // UInt16 values.
                if( LadderFileVersion >= 5 )
                {
                    buffer.Add( (ushort)rungElement.MacroReadWrite );
                    buffer.Add( (ushort)rungElement.MacroStartingType );
                }

            }
            catch( Exception e )
            {
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Reads the rung element from a stream
        /// </summary>
        /// <param name="coilType"></param>
        /// <param name="binaryReader"></param>
        /// <returns>
        /// Returns rung element read
        /// </returns>

        public override IRungElement Read( int coilType, BinaryReader binaryReader )
        {

            IRungElement rungElement = GetNewRungElement( coilType );
            rungElement.StartPosition = ReadPoint( binaryReader );
            rungElement.EndPosition = ReadPoint( binaryReader );
            binaryReader.ReadInt32();
            int operandCount = binaryReader.ReadInt32();
            // Operand 0 names the macro program. It is looked up as a MacroProgram symbol and
            // created on first use, unlike the other operands.
            if( operandCount > 0 )
            {
                int length = binaryReader.ReadInt32();
                if( length == 0 )
                    rungElement.SetOperand( 0, new OperandStruct() );
                else
                {
                    string operandString = ReadString( binaryReader, length );
                    ISymbol symbol = SymbolTable.Find( operandString, EnumOperandFieldType.MacroProgram, false );
                    if( symbol == null )
                    {
                        symbol = new Symbol( operandString, string.Empty, operandString, true );
                        symbol.SetSymbolType( EnumOperandFieldType.MacroProgram );
                        SymbolTable.Add( symbol );
                    }

                    symbol.SetIsUsed( true );
                    rungElement.SetOperand( 0, CreateOperandStruct( symbol ) );
                }
            }

            // The remaining operands fill slots 1 to count minus 1 in file order. A zero length
            // leaves an empty slot.
            for( int current = 1, noOfValidOperands = 1; current < operandCount; current++ )
            {
                int length = binaryReader.ReadInt32();
                if( length == 0 )
                {
                    rungElement.SetOperand( noOfValidOperands++, new OperandStruct() );
                }
                else
                {
                    string operandString = ReadString( binaryReader, length );
                    ISymbol symbol = ValidateAndAddSymbol( operandString, SymbolTable );
                    rungElement.SetOperand( noOfValidOperands++, CreateOperandStruct( symbol ) );
                }
            }
            // The data type and repeat flag bytes are read only to advance the stream.
            binaryReader.ReadByte();
            binaryReader.ReadByte();
            // Before version 5 both values stay as the new element was created.
            if( LadderFileVersion >= 5 )
            {
                UInt16 value = binaryReader.ReadUInt16();
                rungElement.MacroReadWrite = value;
                // A value of 1 (write) makes operand 2 the dialog's Word Write field; any other value its
                // Word Read field (the names the CMACRO dialog gives and reads back).
                rungElement.GetOperand( 2 ).EnumOperandFieldType = ( value == 1 ) ? EnumOperandFieldType.WORD_WRITE_INSTRUCTION : EnumOperandFieldType.WORD_READ_INSTRUCTION;
                value = binaryReader.ReadUInt16();
                rungElement.MacroStartingType = value;
                // A value of 1 makes operand 0 the dialog's LEVEL start; any other value its SOT start.
                rungElement.GetOperand( 0 ).EnumOperandFieldType = ( value == 1 ) ? EnumOperandFieldType.LEVEL_TYPE_INSTRUCTION : EnumOperandFieldType.SOT_TYPE_INSTRUCTION;
            }

            return rungElement;
        }
    }
}
