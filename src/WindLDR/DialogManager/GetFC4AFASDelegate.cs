using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Delegate which retreives the FAS object.
    /// </summary>
    /// <param name="functionAreaSettings">FAS object.</param>
    public delegate void GetFC4AFASDelegate(IFunctionAreaSettings functionAreaSettings);    
}
