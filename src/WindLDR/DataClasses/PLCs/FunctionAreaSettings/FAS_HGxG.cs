namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Function area settings of the HG2G/HG5G-V touch panels. They hold the FC6A settings and
    /// expansion modules; the communicator copies the raw image across a change of panel.
    /// </summary>
    public class FAS_HGxG : FAS_FC6A
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="plcType">PLC type setting value</param>
        public FAS_HGxG(int plcType) : base(plcType)
        {
        }

        /// <summary>
        /// The settings image.
        /// </summary>
        public byte[] FunctionAreaSettings { get { return arrFunctionAreaSettings; } }
    }
}
