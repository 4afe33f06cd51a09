/*
 * Carries symbol change data to event handlers: the changed symbol with an optional source
 * application, and a subclass that adds which property changed along with a string change value.
 */
using System;

using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.TagManager
{
    /// <summary>
    /// Event arguments for symbol related information.
    /// </summary>
    public class SymbolEventArgs : EventArgs
    {
        ISymbol changedSymbol;
        /// <summary>
        /// Left at the enum's default value when the one-argument constructor is used.
        /// </summary>
        TALVINIAApplications sourceApplication;
        /// <summary>
        /// Constructor.
        /// </summary>
        public SymbolEventArgs(ISymbol symbol)
        {
            changedSymbol = symbol;
        }

        public SymbolEventArgs(ISymbol symbol, TALVINIAApplications sourceApplication)
        {
            changedSymbol = symbol;
            this.sourceApplication = sourceApplication;
        }

        /// <summary>
        /// Settable, so a handler can replace the symbol that later handlers see.
        /// </summary>
        public ISymbol ChangedSymbol
        {
            get { return changedSymbol; }
            set { changedSymbol = value; }
        }

        public TALVINIAApplications SourceApplication
        {
            get { return sourceApplication; }
            set { sourceApplication = value; }
        }
    }

    /// <summary>
    /// Event arguments for symbol's property changed.
    /// </summary>
    public class PropertyChangedEventArgs : SymbolEventArgs
    {
        SymbolProperty property;
        /// <summary>
        /// Starts as a change of two empty strings, but the constructor then replaces it with
        /// whatever object is passed in.
        /// </summary>
        Change<string> change = new Change<string>(string.Empty, string.Empty);

        /// <summary>
        /// Passes null to the base, so ChangedSymbol stays null unless a caller sets it afterwards.
        /// </summary>
        public PropertyChangedEventArgs(SymbolProperty changedProperty, Change<string> change)
            : base(null)
        {
            property = changedProperty;
            this.change = change;
        }

        public SymbolProperty Property
        {
            get { return property; }
            set { property = value; }
        }

        public Change<string> Change
        {
            get { return change; }
            set { change = value; }
        }
    }
}
