namespace WindLDR.TagManager
{
    /// <summary>
    /// Results of TagValidator.ValidateAllocationNumberByPLCRange, which the callers compare as
    /// int (2 and 3 are the out-of-range and unknown-device results).
    /// </summary>
    public static class ValidateMessage
    {
        /// <summary>The allocation number is valid for the controller.</summary>
        public const int VALID = 1;
    }
}
