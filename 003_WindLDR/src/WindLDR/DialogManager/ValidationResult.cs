namespace WindLDR.DialogManager
{
    /// <summary>
    /// Results of TagValidator.ValidateAllocationNumberByPLCRange: 0 no range of the controller holds
    /// the number, 1 valid, 2 not a valid address (octal digit or bit part), 3 the controller has no
    /// such device.
    /// </summary>
    public enum ValidationResult
    {
        OutofRange = 0,
        Valid = 1,
        Invalid = 2,
        InvalidByPLC = 3
    }
}
