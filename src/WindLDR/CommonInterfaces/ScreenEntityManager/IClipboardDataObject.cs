/*
 * Carries copied ladder content as two settable lists, one of whole rungs and one of individual
 * rung elements.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.CommonInterfaces.ScreenEntityManager
{
    public interface IClipboardDataObject
    {
        List<IRung> RungList
        {
            get;
            set;
        }

        List<IRungElement> RungElementList
        {
            get;
            set;
        }
    }
}
