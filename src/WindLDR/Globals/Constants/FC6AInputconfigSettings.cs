namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Columns of the FC6A analog input grid, in the order of its column constants
    /// (address, filter, signal type, data format, minimum, maximum, data, status).
    /// </summary>
    public enum FC6AAddressDataGridView
    {
        Address,
        Filter,
        SignalType,
        Data_Type,
        MinValue,
        MaxValue,
        Data,
        Status
    }

    /// <summary>
    /// Columns of the input filter grid: the address of the row, then one column per input.
    /// </summary>
    public enum FT1AInputConfigFilterColumns
    {
        Address,
        SampleTime,
        ONDelay
    }

    /// <summary>
    /// Settings of the FC6A input configuration.
    /// </summary>
    public class FC6AInputconfigSettings
    {
        /// <summary>
        /// Data formats of an analog input, in the order of the items of its combo box.
        /// </summary>
        public enum FunctionSelection
        {
            binary,
            optionalRange
        }
    }
}
