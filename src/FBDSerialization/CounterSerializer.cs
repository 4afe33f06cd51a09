using System.IO;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace FBDSerialization
{
    /// <summary>
    /// Record of a counter (CNT): the inversion of its connectors, then each preset its property
    /// sheet edits (a device address or a constant) as a UTF-8 string.
    /// </summary>
    public class CounterSerializer : LogicalOperatorSerializer
    {
        public CounterSerializer(ISymbolTable symbolTable)
            : base(symbolTable)
        {
        }

        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            base.WriteFunctionBlockSpecificData(buffer, block);
            WritePresets(buffer, block);
        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            base.ReadFunctionBlockSpecificData(reader, block);
            ReadPresets(reader, block);
        }
    }
}
