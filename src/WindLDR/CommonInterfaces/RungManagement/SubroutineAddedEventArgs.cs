using System;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// Event arguments that hold properties information which just got added.
    /// </summary>
    public class SubroutineAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Set once at construction; handlers may also replace it through the setter.
        /// </summary>
        ISubroutine subroutine;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SubroutineAddedEventArgs(ISubroutine subroutine)
        {
            // A null subroutine is accepted and passed on to handlers as null.
            this.subroutine = subroutine;
        }

        /// <summary>
        /// Gets subroutine.
        /// </summary>
        public ISubroutine Subroutine
        {
            get { return subroutine; }
            // The setter lets a handler swap the subroutine seen by later handlers of the same
            // event.
            set { subroutine = value; }
        }
    }

    /// <summary>
    /// Event arguments that hold properties information which just got added.
    /// </summary>
    public class UserDefineMacroAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Set once at construction; the setter below can replace it.
        /// </summary>
        IUserDefineMacro userDefineMacro;

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserDefineMacroAddedEventArgs(IUserDefineMacro userDefineMacro)
        {
            // A null macro is accepted and passed on to handlers as null.
            this.userDefineMacro = userDefineMacro;
        }

        /// <summary>
        /// Gets user define macro.
        /// </summary>
        public IUserDefineMacro UserDefineMacro
        {
            get { return userDefineMacro; }
            set { userDefineMacro = value; }
        }
    }
}
