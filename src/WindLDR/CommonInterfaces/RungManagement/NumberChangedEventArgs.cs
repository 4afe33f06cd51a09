using System;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// Event arguments that hold subroutine/interrupt number information.
    /// </summary>
    public class NumberChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Starts as zero to zero, so the parameterless constructor reports no change.
        /// </summary>
        Change<int> change = new Change<int>(0, 0);

        public NumberChangedEventArgs()
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="prevNumber">previous number</param>
        /// <param name="newNumber">new number</param>
        public NumberChangedEventArgs(int prevNumber, int newNumber)
        {
            // Writes the fields of the already created change object instead of building a new
            // one.
            change.OldValue = prevNumber;
            change.NewValue = newNumber;
        }

        public Change<int> Change
        {
            get { return change; }
            set { change = value; }
        }
    }
}
