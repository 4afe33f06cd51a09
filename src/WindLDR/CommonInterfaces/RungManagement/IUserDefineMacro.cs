/*
 * Extends the sub-program contract with an argument count and per-argument device types, plus
 * ordering and cloning.
 */
using System;
namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IUserDefineMacro : ISubProgram, IProgram, global::CommonInterfaces.IProgramEditor, IComparable<IUserDefineMacro>, ICloneable<IUserDefineMacro>, ICloneable
    {
        int ArgumentNum { get; }
        int[] ArgumentDeviceType { get; set; }
    }
}
