/*
 * Exposes a user-defined macro through the shared program view behaviour while keeping its typed
 * reference. The base view gets the same object, and this class returns it as a macro interface,
 * so callers need no cast.
 */
using WindLDR.Globals;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.ScreenEntityManager.InstructionsView;

namespace WindLDR.ScreenEntityManager
{
    /// <summary>
    /// View for UserDefineMacro.
    /// </summary>
    internal class UserDefineMacroView : ProgramView, IUserDefineMacroView
    {
        /// <summary>
        /// Holds the same object passed to the base view, typed as a macro.
        /// </summary>
        private IUserDefineMacro userDefineMacro;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="userDefineMacro"></param>
        /// <param name="symbolTable"></param>
        /// <param name="tagManager"></param>
        public UserDefineMacroView(IUserDefineMacro userDefineMacro, ISymbolTable symbolTable, ITagProvider tagManager)
            : base(userDefineMacro, symbolTable, tagManager)
        {
            this.userDefineMacro = userDefineMacro;
        }

        /// <summary>
        /// Return the UserDefineMacro Program
        /// </summary>
        /// <returns></returns>
        public IUserDefineMacro GetUserDefineMacroProgram()
        {
            return userDefineMacro;
        }
    }
}
