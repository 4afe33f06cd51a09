/*
 * Describes a numbered, named sub-program that exposes its own ILadder plus header and footer
 * elements, and that can be password protected.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;




namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface ISubProgram : IProgram, global::CommonInterfaces.IProgramEditor
    {
        int Number
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        string DisplayText
        {
            get;
        }

        ILadder Ladder
        {
            get;
        }

        IRungElement HeaderElement
        {
            get;
        }

        IRungElement FooterElement
        {
            get;
        }

        int StartAddress
        {
            get;
        }

        /// <summary>
        /// Number is settable, and this event carries NumberChangedEventArgs so subscribers can
        /// follow renumbering.
        /// </summary>
        event EventHandler<NumberChangedEventArgs> NumberChangedEvent;
        bool IsProtected
        {
            get;
            set;
        }

        string Password
        {
            get;
            set;
        }
    }
}
