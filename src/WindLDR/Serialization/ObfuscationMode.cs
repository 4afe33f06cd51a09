namespace WindLDR.Serialization
{
    /// <summary>
    /// Values of the obfuscation byte of the function area settings (FAS.Obfuscation).
    /// </summary>
    public enum ObfuscationMode
    {
        /// <summary>The user program is protected (obfuscated).</summary>
        Protected = 1
    }
}
