/*
 * Reads operands for the sum record, whose operand 0 selects addition or subtraction instead of
 * naming a device. The binary arithmetic layout is unchanged; only operand reading is replaced.
 * Operand 0 becomes an InstrAdd or InstrSub symbol, added to the symbol table when missing, and
 * later operands go through ValidateAndAddSymbol.
 */
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using System.IO;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class SumSerializer : BinaryArithmeticSerializer
    {
        public SumSerializer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }

        protected override void ReadAllOperands( BinaryReader binaryReader, IRungElement rungElement )
        {
            int operandCount = binaryReader.ReadInt32();
            int current = 0;
            int length = 0;
            for( int i = 0; i < operandCount; i++ )
            {
                length = binaryReader.ReadInt32();
                // An empty operand still fills its slot so positions stay aligned with the record.
                if( length == 0 )
                    rungElement.SetOperand( current++, new OperandStruct() );
                else
                {
                    string operandString = ReadString( binaryReader, length );
                    ISymbol symbol = null;
                    // All the operands are normal now.
                    // Operand[0] { ADD, SUB }, // only cap is allowed
                    if( i == 0 )
                    {
                        // Only the exact text ADD gives InstrAdd; SUB and any other text give
                        // InstrSub.
                        EnumOperandFieldType fieldtype = operandString.Equals( "ADD" ) ? EnumOperandFieldType.InstrAdd : EnumOperandFieldType.InstrSub;
                        symbol = SymbolTable.Find( operandString, fieldtype, false );
                        // A missing symbol is added under the chosen field type, so the next sum
                        // record finds it; found or new, it is marked used.
                        if( symbol == null )
                        {
                            symbol = new Symbol( operandString, string.Empty, operandString, true );
                            symbol.SetSymbolType( fieldtype );
                            SymbolTable.Add( symbol );
                        }

                        symbol.SetIsUsed( true );
                    }
                    else
                        symbol = ValidateAndAddSymbol( operandString, SymbolTable );
                    // Creating new operand will work since the string is not bool.
                    rungElement.SetOperand( current++, CreateOperandStruct( symbol ) );
                }
            }
        }
    }
}
