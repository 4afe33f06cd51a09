using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.CommonInterfaces.ScreenEntityManager
{
    /// <summary>
    /// View of a user defined macro program.
    /// </summary>
    public interface IUserDefineMacroView : IProgramView
    {
        /// <summary>
        /// Returns the user defined macro shown by the view.
        /// </summary>
        IUserDefineMacro GetUserDefineMacroProgram();
    }
}
