namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Start range passed to ConfigurationManager.GetOperandTagRange: None selects an operand's first
    /// (standard) range; 10000 would select the extended range of internal relays and data registers.
    /// </summary>
    public class PLCAccessibilityCodes
    {
        public const int None = 0;
    }
}
