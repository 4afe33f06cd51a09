using System.IO;
using System.Linq;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace FBDSerialization
{
    /// <summary>
    /// Record of a block whose property sheet inverts its connectors (the logical operators):
    /// after the common header, one ushort per connector, inputs first, then outputs, 1 for
    /// inverted and 0 otherwise.
    /// </summary>
    public class LogicalOperatorSerializer : FunctionBlockSerializer
    {
        public LogicalOperatorSerializer(ISymbolTable symbolTable)
            : base(symbolTable)
        {
        }

        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            foreach (IFBConnector connector in block.InputConnectors.Concat(block.OutputConnectors))
            {
                buffer.Add((ushort)(connector.IsInverted ? 1 : 0));
            }
        }

        /// <summary>
        /// Each connector takes its saved state, so an output the user no longer inverts (a NOT's
        /// is inverted when the block is made) stays so.
        /// </summary>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            foreach (IFBConnector connector in block.InputConnectors.Concat(block.OutputConnectors))
            {
                connector.IsInverted = reader.ReadUInt16() == 1;
            }
        }
    }
}
