/*
 * Reuses FC6ABinaryCodeGenerator's binary code generation unchanged, adding no members or
 * behaviour of its own.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.DataClasses.PLCs
{
    class HGxG_VBinariCodeGenerator : FC6ABinaryCodeGenerator
    {
        public HGxG_VBinariCodeGenerator()
        {
        }
    }
}
