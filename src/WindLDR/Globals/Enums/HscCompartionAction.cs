namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Comparison action of a high-speed counter group; 0 means no comparison action is set
    /// (no comparison registers are used).
    /// </summary>
    public enum HscCompartionAction
    {
        NoAction = 0
    }
}
