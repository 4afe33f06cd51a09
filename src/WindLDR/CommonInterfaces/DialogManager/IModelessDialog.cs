namespace WindLDR.CommonInterfaces.DialogManager
{
    /// <summary>
    /// Marks a dialog that is shown modeless (the monitors and the verify window): it stays open beside
    /// the main window, which keeps working while it is shown.
    /// </summary>
    public interface IModelessDialog
    {
    }
}
