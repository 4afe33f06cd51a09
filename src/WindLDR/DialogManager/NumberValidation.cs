namespace WindLDR.DialogManager
{
    /// <summary>
    /// The kind of number a text box accepts key by key (HelperFunctions.ValidateChar).
    /// </summary>
    public enum NumberValidation
    {
        PositiveInteger,
        SignedInteger,
        FloatingPoint
    }
}
