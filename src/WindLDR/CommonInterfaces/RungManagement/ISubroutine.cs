using System;
namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// A numbered subprogram of the ladder; being comparable lets subroutines be kept in order.
    /// </summary>
    public interface ISubroutine : ISubProgram, IProgram, global::CommonInterfaces.IProgramEditor, IComparable<ISubroutine>, ICloneable<ISubroutine>, ICloneable
    {
    }
}
