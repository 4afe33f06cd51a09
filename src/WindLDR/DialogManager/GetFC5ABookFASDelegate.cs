using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Delegate which retreives the FC5ABookFAS object.
    /// </summary>
    /// <param name="m_IFunctionAreaSettings">FAS object.</param>
    public delegate void GetFC5ABookFASDelegate(IFunctionAreaSettings m_IFunctionAreaSettings);
}
