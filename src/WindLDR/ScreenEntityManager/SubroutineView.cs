using WindLDR.Globals;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.ScreenEntityManager.InstructionsView;

namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// View for subroutine.
    /// </summary>
    internal class SubroutineView : ProgramView, ISubroutineView
    {
        /// <summary>
        /// Holds the same object passed to the base view, kept typed as ISubroutine so callers get
        /// subroutine members without a cast.
        /// </summary>
        private ISubroutine subroutine;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="subroutine"></param>
        /// <param name="symbolTable"></param>
        /// <param name="tagManager"></param>
        public SubroutineView(ISubroutine subroutine, ISymbolTable symbolTable, ITagProvider tagManager)
            : base(subroutine, symbolTable, tagManager)
        {
            this.subroutine = subroutine;
        }

        /// <summary>
        /// Return the Subroutine Program
        /// </summary>
        /// <returns></returns>
        public ISubroutine GetSubroutineProgram()
        {
            // Returns the instance given to the constructor; it is never reassigned after
            // construction.
            return subroutine;
        }
    }
}
