using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Delegate which retreives the FAS object.
    /// </summary>
    /// <param name="m_IFunctionAreaSettings">FAS object.</param>
    public delegate void GetFT2ATouchFASDelegate(IFunctionAreaSettings m_IFunctionAreaSettings);
}
