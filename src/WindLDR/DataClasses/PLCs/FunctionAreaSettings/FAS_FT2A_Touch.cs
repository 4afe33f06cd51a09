namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Function-area settings of the FT2A touch model: the FC6A platform settings with the four
    /// built-in analog inputs AI0 to AI3 and the two analog outputs of FAS_FTXJ_Base.
    /// </summary>
    public class FAS_FT2A_Touch : FAS_FTXJ_Base
    {
        public FAS_FT2A_Touch(int plcType)
            : base(plcType)
        {
        }
    }
}
