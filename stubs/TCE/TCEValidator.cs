// Stands in for the tag/comment editor library (TCE): the check of a tag name typed for a device.
using System;
using System.Text.RegularExpressions;

namespace TCE.Core
{
    /// <summary>
    /// Checks tag names: a letter or underscore first, then only letters, digits and underscores.
    /// </summary>
    public class TCEValidator
    {
        private static readonly Regex TagPattern = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        /// <summary>
        /// Throws an ArgumentException when tagName is no valid tag name for the device allocationNo.
        /// </summary>
        public void ValidateTag(string tagName, string allocationNo)
        {
            if (string.IsNullOrEmpty(tagName) || !TagPattern.IsMatch(tagName))
            {
                throw new ArgumentException(string.Format("\"{0}\" is no valid tag name for {1}: it must start with a letter or \"_\" and hold only letters, digits and \"_\".", tagName, allocationNo));
            }
        }
    }
}
