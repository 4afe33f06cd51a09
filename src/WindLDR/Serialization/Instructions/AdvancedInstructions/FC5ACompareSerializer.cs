/*
 * Reads operands for the FC5A comparison record, where the texts AND and OR stand for logic
 * selections rather than devices. The rest of the data comparison layout is unchanged; only
 * operand reading is replaced, and each operand keeps its position, empty ones included.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class FC5ACompareSerializer : DataComparisonSerializer
    {
        public FC5ACompareSerializer( ISymbolTable symbolTable, int ladderFileVersion )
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
                if( length == 0 )
                    rungElement.SetOperand( current++, new Globals.Structures.OperandStruct() );
                else
                {
                    string operandString = ReadString( binaryReader, length );
                    ISymbol symbol = null;
                    // The text decides, at any operand position: an exact, case-sensitive AND or
                    // OR takes this path, and every other text goes through ValidateAndAddSymbol.
                    if( operandString.Equals( "AND" ) || operandString.Equals( "OR" ) )
                    {
                        // AND maps to the Bool field type and OR to BoolCP; that type is used both
                        // for the lookup and for any new symbol.
                        Globals.Enums.EnumOperandFieldType fieldtype = ( operandString.Equals( "AND" ) ? Globals.Enums.EnumOperandFieldType.Bool : Globals.Enums.EnumOperandFieldType.BoolCP );
                        symbol = SymbolTable.Find( operandString, fieldtype, false );
                        // A missing symbol is created and added once, so later comparisons reuse
                        // it; found or new, it is marked used.
                        if( symbol == null )
                        {
                            symbol = new TagManager.Symbol( operandString, string.Empty, operandString, true );
                            symbol.SetSymbolType( fieldtype );
                            SymbolTable.Add( symbol );
                        }

                        symbol.SetIsUsed( true );
                    }
                    else
                        symbol = ValidateAndAddSymbol( operandString, SymbolTable );
                    rungElement.SetOperand( current++, CreateOperandStruct( symbol ) );
                }
            }
        }
    }
}
