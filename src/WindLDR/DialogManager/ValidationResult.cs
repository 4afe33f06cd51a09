namespace WindLDR.DialogManager
{
    /// <summary>
    /// Results of TagValidator.ValidateAllocationNumberByPLCRange as the dialogs read them: 0 no
    /// range of the controller holds the number, 1 it lies inside a range, 2 it is no valid
    /// address (octal numbering or bit part), 3 the controller has no such device.
    /// </summary>
    public enum ValidationResult
    {
        OutofRange = 0,
        Valid = 1,
        Invalid = 2,
        InvalidByPLC = 3
    }
}
