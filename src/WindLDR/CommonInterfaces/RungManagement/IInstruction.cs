namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// A rung element that is an instruction placed in a cell of the rung grid.
    /// </summary>
    public interface IInstruction : IRungElement
    {
    }
}
