/*
 * Groups buttons as one settable IButton array that callers can replace as a whole.
 */
namespace WindLDR.CommonInterfaces.ConfigurationManagent
{
    public interface IButtonList
    {
        IButton[] Button { get; set; }
    }
}
