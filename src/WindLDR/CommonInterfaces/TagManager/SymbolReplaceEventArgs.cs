/*
 * Carries an old and a new symbol ID to event handlers for a symbol replacement; both stay
 * settable after construction.
 */
using System;

namespace WindLDR.CommonInterfaces.TagManager
{
    /// <summary>
    /// Event arguments for symbol replacement information.
    /// </summary>
    public class SymbolReplaceEventArgs : EventArgs
    {
        private int oldSymbolID;
        private int newSymbolID;

        public SymbolReplaceEventArgs(int oldSymbolID, int newSymbolID)
        {
            // The constructor stores through the properties, which here are plain field stores
            // with no checks.
            OldSymbolID = oldSymbolID;
            NewSymbolID = newSymbolID;
        }

        public int OldSymbolID
        {
            get { return oldSymbolID; }
            set { oldSymbolID = value; }
        }

        public int NewSymbolID
        {
            get { return newSymbolID; }
            set { newSymbolID = value; }
        }
    }
}
