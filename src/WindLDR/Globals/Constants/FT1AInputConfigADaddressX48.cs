/*
 * Builds plain and padded label lists for the eight X48 AD inputs, each prefixed in the
 * constructor with the input character from XMLResourceManager.
 */
using System;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Constants
{
    public class FT1AInputConfigADaddressX48
    {

        //xml resource manager;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// The numbers go 26, 27, then 30 to 35 with no 28 or 29, so from index 2 on an entry is
        /// not 26 plus its index: index 2 holds 30.
        /// </summary>
        String[] addressLabelX48 = new String[] { "26", "27", "30", "31", "32", "33", "34", "35" };

        String[] addressFormattedLabelX48 = new String[] { "0026", "0027", "0030", "0031", "0032", "0033", "0034", "0035" };

        public FT1AInputConfigADaddressX48()
        {
            String characterI = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I");

            for (int i = 0; i < addressLabelX48.Length; i++)
            {
                addressLabelX48[i] = characterI + addressLabelX48[i];
            }

            for (int i = 0; i < addressFormattedLabelX48.Length; i++)
            {
                    addressFormattedLabelX48[i] = characterI + addressFormattedLabelX48[i]; ;
            }

        }

        /// <summary>
        /// Returns the stored array itself, not a copy.
        /// </summary>
        public string[] GetAddressList()
        {
            return addressLabelX48;
        }

        public string[] GetFormattedAddressList()
        {
            return addressFormattedLabelX48;
        }

    }
}
