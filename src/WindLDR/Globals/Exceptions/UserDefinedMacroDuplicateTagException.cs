using System;

namespace WindLDR.Globals.Exceptions
{
    /// <summary>
    /// Thrown when a tag name is already assigned to an argument of a user-defined macro.
    /// </summary>
    public class UserDefinedMacroDuplicateTagException : Exception
    {
        /// <summary>
        /// Creates the exception for the macro whose argument holds the tag name.
        /// </summary>
        /// <param name="message">Message shown to the user.</param>
        /// <param name="externalMacroNo">Number of the macro as shown to the user.</param>
        /// <param name="tagName">The duplicated tag name.</param>
        /// <param name="allocationNumber">The argument that holds the tag name.</param>
        public UserDefinedMacroDuplicateTagException(string message, int externalMacroNo, string tagName, string allocationNumber)
            : base(message)
        {
            ExternalMacroNo = externalMacroNo;
            TagName = tagName;
            AllocationNumber = allocationNumber;
        }

        /// <summary>
        /// Number of the macro as shown to the user.
        /// </summary>
        public int ExternalMacroNo { get; private set; }

        /// <summary>
        /// The duplicated tag name.
        /// </summary>
        public string TagName { get; private set; }

        /// <summary>
        /// The argument that holds the tag name.
        /// </summary>
        public string AllocationNumber { get; private set; }
    }
}
