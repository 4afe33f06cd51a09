namespace WindLDR.Serialization
{
    /// <summary>
    /// Values of the security mode byte of the function area settings (FAS.SecurityMode).
    /// </summary>
    public enum SecurityMode
    {
        /// <summary>Enhanced protection mode SV2.</summary>
        SV2 = 2
    }
}
