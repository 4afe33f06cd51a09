/*
 * Builds plain and four-digit padded label lists for the six X40 AD inputs, 22 to 27, each
 * prefixed in the constructor with the input character from XMLResourceManager.
 */
using System;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Constants
{
    public class FT1AInputConfigADaddressX40
    {
        //xml resource manager;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        String[] addressLabelX40 = new String[] { "22", "23", "24", "25", "26", "27" };

        String[] addressFormattedLabelX40 = new String[] { "0022", "0023", "0024", "0025", "0026", "0027" };

        public FT1AInputConfigADaddressX40()
        {
            String characterI = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I");

            // Both loops keep the lists in step: entry i of each names the same input, e.g. I22
            // and I0022 with a prefix of "I".
            for (int i = 0; i < addressLabelX40.Length; i++)
            {
                addressLabelX40[i] = characterI + addressLabelX40[i];
            }

            for (int i = 0; i < addressFormattedLabelX40.Length; i++)
            {
                addressFormattedLabelX40[i] = characterI + addressFormattedLabelX40[i];
            }

        }

        /// <summary>
        /// Gives callers the instance's own array, so edits to it persist.
        /// </summary>
        public string[] GetAddressList()
        {
            return addressLabelX40;
        }

        public string[] GetFormattedAddressList()
        {
            return addressFormattedLabelX40;
        }

    }
}
