using System;
using System.Collections.Generic;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Holds every e-mail; IsConfigured has one flag per e-mail at the same index.
    /// </summary>
    public interface IEmails : ICloneable
    {
        /// <summary>
        /// Number of e-mails in EmailList.
        /// </summary>
        int GetNumberOfEmails();

        /// <summary>
        /// Generates email binary codes for download.
        /// </summary>
        void GenerateBinaryCodes(ILadder ladder, List<EmailSizeError> isEmailSizeExceeded, List<EmailNotConfiguredError> isEmailNotConfigured);

        /// <summary>
        /// Clears the e-mail at the given index; returns whether it succeeded.
        /// </summary>
        bool ClearEmailData(int index);
        /// <summary>
        /// Device addresses used by the e-mails, checked against the given ladder.
        /// </summary>
        List<UsedDeviceAddress> GetUsedDeviceAddress(ILadder ladder);
        
        /// <summary>
        /// Gets/sets email list.
        /// </summary>
        List<IEmail> EmailList { get; set; }

        /// <summary>
        /// Gets/sets binary codes.
        /// </summary>
        List<byte> BinaryCodes { get; }

        /// <summary>
        /// Gets/sets a flag to represent whether email configured or not.
        /// </summary>
        List<bool> IsConfigured { get; }
    }
}
