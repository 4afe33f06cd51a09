/*
 * Builds plain and padded label lists for the X24 AD inputs 14 to 17, prefixing each with the
 * IDS_INPUT_CHARACTER_I string from XMLResourceManager.
 */
using System;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Constants
{
    public class FT1AInputConfigADaddressX24
    {
        //xml resource manager;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        String[] addressLabelX24 = new String[] { "14", "15", "16", "17" };

        String[] addressFormattedLabelX24 = new String[] { "0014", "0015", "0016", "0017" };

        public FT1AInputConfigADaddressX24()
        {
            // Field initializers run before this body, so xmlResourceManager is set here; a prefix
            // of "I" yields I14 to I17 and I0014 to I0017.
            String characterI = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I");

            for (int i = 0; i < addressLabelX24.Length; i++)
            {
                addressLabelX24[i] = characterI + addressLabelX24[i];
            }

            for (int i = 0; i < addressFormattedLabelX24.Length; i++)
            {
                addressFormattedLabelX24[i] = characterI + addressFormattedLabelX24[i];
            }

        }

        /// <summary>
        /// Returns the stored array, not a copy; changes made by a caller persist.
        /// </summary>
        public string[] GetAddressList()
        {
            return addressLabelX24;
        }

        public string[] GetFormattedAddressList()
        {
            return addressFormattedLabelX24;
        }

    }
}
