using WindLDR.Globals.Enums;

namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// One row of a controller's tag range file: the address range of an operand type and the
    /// ranges allowed for bit, byte, word and long (double word) access.
    /// </summary>
    public class PLCRange
    {
        public EnumOperandTypes OperandType;
        public double StartRange;
        public double EndRange;
        public double BitMinimum;
        public double BitMaximum;
        public double ByteMinimum;
        public double ByteMaximum;
        public double WordMinimum;
        public double WordMaximum;
        public double LongMinimum;
        public double LongMaximum;
        public bool IsTalviniaOctet;
        public bool IsBitDevice;
    }

    /// <summary>
    /// The span of one operand type for the current controller: first and last address and the
    /// number of addresses.
    /// </summary>
    public class OperandInfo
    {
        public int StartRange;
        public int EndRange;
        public int NoOfOperands;
    }
}
