using System.IO;
using FBCommonInterfaces;
using FBDDataClasses.Timers.DelayTimers;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace FBDSerialization
{
    /// <summary>
    /// Record of a delay timer (TIMU, TIMD, TIMOU, TIMOD, TIMCU): the inversion of its connectors,
    /// then the settings its property sheet edits: the time unit and the reset value (Int32 each)
    /// and each preset (a device address or a constant) as a UTF-8 string.
    /// </summary>
    public class DelayTimerSerializer : LogicalOperatorSerializer
    {
        public DelayTimerSerializer(ISymbolTable symbolTable)
            : base(symbolTable)
        {
        }

        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            base.WriteFunctionBlockSpecificData(buffer, block);
            FBDelayTimers timer = (FBDelayTimers)block;
            buffer.Add(timer.TimeUnit);
            buffer.Add(timer.Reset);
            // The block makes its presets itself, as many as its type has.
            WritePresets(buffer, block);
        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            base.ReadFunctionBlockSpecificData(reader, block);
            FBDelayTimers timer = (FBDelayTimers)block;
            timer.TimeUnit = reader.ReadInt32();
            timer.Reset = reader.ReadInt32();
            ReadPresets(reader, block);
        }
    }
}
