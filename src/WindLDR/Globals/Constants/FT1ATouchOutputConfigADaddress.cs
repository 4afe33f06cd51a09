/*
 * Builds output labels AQ0, AQ1 and their padded forms AQ0000, AQ0001 for the two Touch AD
 * outputs.
 */
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Constants
{
    public class FT1ATouchOutputConfigADaddress
    {
        //xml resource manager;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        string[] addressLabelTouch = new string[] { "0", "1" };

        string[] addressFormattedLabelTouch = new string[] { "0000", "0001" };

        public FT1ATouchOutputConfigADaddress()
        {
            // The literal "AQ" is the prefix, not a resource string, so these labels read the same
            // in every language.
            string characterAQ = "AQ";

            for (int i = 0; i < addressLabelTouch.Length; i++)
            {
                addressLabelTouch[i] = characterAQ + addressLabelTouch[i];
            }

            for (int i = 0; i < addressFormattedLabelTouch.Length; i++)
            {
                addressFormattedLabelTouch[i] = characterAQ + addressFormattedLabelTouch[i];
            }
        }

        /// <summary>
        /// Returns the stored array, not a copy, so a caller's edits persist.
        /// </summary>
        public string[] GetAddressList()
        {
            return addressLabelTouch;
        }

        public string[] GetFormattedAddressList()
        {
            return addressFormattedLabelTouch;
        }
    }
}
