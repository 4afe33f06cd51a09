/*
 * A numbered subprogram base built on Program, whose Number doubles as its ID and raises
 * NumberChanged whenever it actually changes. Header and footer rung elements are created lazily
 * by virtual Create methods, which are empty here, so subclasses supply them. Name and DisplayText
 * likewise return empty strings until overridden. The owning ladder links the subprogram to its
 * PLC, and Ladder and StartAddress can be assigned only from within the assembly.
 */
using System;
using System.Drawing;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.MessageHandler;
using WindLDR.TagManager;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// See the comments of ISubProgram for the interface details.
    /// </summary>
    public class SubProgram : Program, ISubProgram
    {
        #region Data members

        /// <summary>
        /// Starts at int.MaxValue, so a subprogram that has not been numbered reports that value as
        /// both Number and ID.
        /// </summary>
        protected int mNumber = int.MaxValue;
        protected string mName = string.Empty;
        protected ILadder mLadder;
        protected IRungElement mHeaderLabel;
        protected IRungElement mFooterLRet;
        protected int mStartAddress;
        protected bool mIsProtected;
        protected string mPassword = string.Empty;
        /// <summary>
        /// Backing delegate for NumberChangedEvent; it is protected so subclasses can read its
        /// invocation list.
        /// </summary>
        protected EventHandler<NumberChangedEventArgs> NumberChanged;

        #endregion Data members

        #region Constructors

        public SubProgram() : base()
        { }
        #endregion Constructors

        #region Properties

        public virtual int Number
        {
            get { return mNumber; }
            set
            {
                // Equal values return early, so handlers fire only on a real change; for example,
                // setting 5 when the number is already 5 raises nothing.
                if (mNumber.Equals(value))
                    return;

                NumberChangedEventArgs eventArgs = new NumberChangedEventArgs();
                eventArgs.Change.OldValue = mNumber;
                eventArgs.Change.NewValue = value;
                // Assigned before the handlers run, so a handler that reads Number sees the new
                // value while OldValue keeps the previous one.
                mNumber = value;
                if (NumberChanged != null)
                    NumberChanged(this, eventArgs);
            }
        }

        public override int ID { get { return Number; } }

        public virtual string Name
        {
            get { return string.Empty; }
            // The base class ignores assigned names; only an override can store one.
            set { return; }
        }

        public virtual string DisplayText
        {
            get { return string.Empty; }
        }

        public virtual ILadder Ladder
        {
            get { return mLadder; }
            internal set { mLadder = value; }
        }

        public virtual IRungElement HeaderElement
        {
            get
            {
                // In this base class CreateHeaderElement is empty, so the getter returns null
                // unless a subclass assigns mHeaderLabel, and creation is retried on every access
                // while the field stays null.
                if (mHeaderLabel == null)
                    CreateHeaderElement();

                return mHeaderLabel;
            }
        }

        protected virtual void CreateHeaderElement()
        {
        }

        public virtual IRungElement FooterElement
        {
            get
            {
                // Uses the same lazy pattern as the header: the element is built on first access,
                // and the getter returns null while CreateFooterElement leaves mFooterLRet unset.
                if (mFooterLRet == null)
                    CreateFooterElement();

                return mFooterLRet;
            }
        }

        protected virtual void CreateFooterElement()
        {
        }

        public virtual int StartAddress
        {
            get { return mStartAddress; }
            internal set { mStartAddress = value; }
        }

        public virtual bool IsProtected
        {
            get { return mIsProtected; }
            set { mIsProtected = value; }
        }

        public virtual string Password
        {
            get { return mPassword; }
            set { mPassword = value; }
        }

        #endregion Properties

        #region Methods


        public virtual IPlc GetPlc()
        {
            // Returns null when no ladder is attached rather than throwing.
            return mLadder == null ? null : mLadder.GetPlc();
        }

        /// <summary>
        /// Change the event subscription of the number changed event.
        /// </summary>
        public event EventHandler<NumberChangedEventArgs> NumberChangedEvent
        {
            add { NumberChanged += value; }
            remove { if (NumberChanged != null) NumberChanged -= value; }
        }

        #endregion Methods
    }
}
