/*
 * Registers an operand string in the symbol table with CheckAndAdd, looks its symbol up, and
 * builds an OperandStruct from that symbol's type and allocation number.
 */
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;

namespace FBDSerialization
{
    public static class SerializationUtility
    {
        public static OperandStruct AddNewDeviceAddressToSymbolTable(ISymbolTable symbolTable, string operand)
        {
            symbolTable.CheckAndAdd(operand);
            ISymbol symbol = symbolTable.GetSymbol(operand);

            return new OperandStruct(symbol.GetSymbolType(), false, symbol.GetAllocationNumber());
        }
    }
}
