using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;

namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// Holds the rungs or rung elements last cut or copied in any ladder view.
    /// </summary>
    public class ClipboardDataObject : IClipboardDataObject
    {
        public List<IRung> RungList { get; set; }

        public List<IRungElement> RungElementList { get; set; }
    }
}
