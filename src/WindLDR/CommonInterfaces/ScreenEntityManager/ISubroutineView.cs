using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.CommonInterfaces.ScreenEntityManager
{
    /// <summary>
    /// View of a subroutine program.
    /// </summary>
    public interface ISubroutineView : IProgramView
    {
        /// <summary>
        /// Returns the subroutine shown by the view.
        /// </summary>
        ISubroutine GetSubroutineProgram();
    }
}
