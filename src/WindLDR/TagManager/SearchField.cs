namespace WindLDR.TagManager
{
    /// <summary>
    /// Which key of a symbol a search looks at.
    /// </summary>
    public enum SearchField
    {
        /// <summary>The allocation number (device address).</summary>
        AllocationNumber,
        /// <summary>The tag name.</summary>
        TagName,
        /// <summary>The tag name first, then the allocation number.</summary>
        Both
    }
}
