/*
 * Exposes an FC6A expansion module's type as a settable string, not an enum.
 */
using System;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    public interface IFC6AExpansionModule
    {
        String FC6AExpansionModuleType { get; set; }
    }
}
