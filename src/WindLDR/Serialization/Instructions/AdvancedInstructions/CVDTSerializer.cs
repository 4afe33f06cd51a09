/*
 * Reads a data conversion record whose operand 0 names a macro program rather than an ordinary
 * device. The rest of the record follows the data conversion layout; only operand reading is
 * replaced. Operand 0 is looked up, or created, as a MacroProgram symbol and marked used, while
 * the others go through ValidateAndAddSymbol.
 */
using WindLDR.CommonInterfaces.TagManager;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WindLDR.Globals.Enums;


namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class CVDTSerializer : DataConversionSerializer
    {
        public CVDTSerializer( ISymbolTable symbolTable, int ladderFileVersion )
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
                // A zero length stores an empty operand, so later operands keep their slot
                // numbers.
                if( length == 0 )
                    rungElement.SetOperand( current++, new OperandStruct() );
                else
                {
                    string operandString = ReadString( binaryReader, length );
                    ISymbol symbol = null;
                    // The position, not the text, selects the macro program lookup: any nonempty
                    // operand 0 takes this path.
                    if( i == 0 )
                    {
                        symbol = SymbolTable.Find( operandString, EnumOperandFieldType.MacroProgram, false );
                        if( symbol == null )
                        {
                            // An unknown name is added to the symbol table as a new MacroProgram
                            // symbol, so the next record with that name finds it instead of
                            // creating another.
                            symbol = new Symbol( operandString, string.Empty, operandString, true );
                            symbol.SetSymbolType( EnumOperandFieldType.MacroProgram );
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
