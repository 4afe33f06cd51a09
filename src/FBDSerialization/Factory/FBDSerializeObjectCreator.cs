using System;

using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDSerialization.Factory
{
    /// <summary>
    /// Hands out the serializer that writes and reads the project file record of a function block.
    /// </summary>
    public class FBDSerializeObjectCreator
    {
        private static FBDSerializeObjectCreator instance;

        /// <summary>
        /// The single factory of the program.
        /// </summary>
        public static FBDSerializeObjectCreator Instance => instance ?? (instance = new FBDSerializeObjectCreator());

        /// <summary>
        /// Returns a serializer for a block type of the FBType set, working against the given
        /// symbol table and project file version; null for an unknown type, for NONE and for
        /// LINE (wires have their own serializer).
        /// </summary>
        /// <param name="type">block type</param>
        /// <param name="symbolTable">symbol table the block operands belong to</param>
        /// <param name="fileVersion">version of the project file read or written</param>
        public FunctionBlockSerializer GetSerializer(FBType type, ISymbolTable symbolTable, int fileVersion)
        {
            if (!Enum.IsDefined(typeof(FBType), type) || type == FBType.NONE || type == FBType.LINE)
                return null;

            // The blocks whose property sheets edit settings beyond the address keep them in
            // their own serializer.
            switch (type)
            {
                case FBType.AND:
                case FBType.OR:
                case FBType.NOR:
                case FBType.XOR:
                case FBType.XNOR:
                case FBType.NAND:
                case FBType.SOTU:
                case FBType.SOTD:
                case FBType.NOT:
                    return new LogicalOperatorSerializer(symbolTable) { FileVersion = fileVersion };
                case FBType.TIMOU:
                case FBType.TIMOD:
                case FBType.TIMU:
                case FBType.TIMD:
                case FBType.TIMCU:
                    return new DelayTimerSerializer(symbolTable) { FileVersion = fileVersion };
                case FBType.CNT:
                    return new CounterSerializer(symbolTable) { FileVersion = fileVersion };
            }
            return new FunctionBlockSerializer(symbolTable) { FileVersion = fileVersion };
        }
    }
}
