/*
 * Builds plain and four-digit padded label lists for the X12 AD inputs, each prefixed with the
 * IDS_INPUT_CHARACTER_I string from XMLResourceManager.
 */
using System;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Constants
{
    public class FT1AInputConfigADaddressX12
    {
        //xml resource manager;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        String[] addressLabelX12 = new String[] { "6", "7" };

        String[] addressFormattedLabelX12 = new String[] { "0006", "0007" };

        public FT1AInputConfigADaddressX12()
        {
            // If that resource returns "I", the lists become I6, I7 and I0006, I0007; each
            // instance prefixes its own arrays once.
            String characterI = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I");

            for (int i = 0; i < addressLabelX12.Length; i++)
            {
                addressLabelX12[i] = characterI + addressLabelX12[i];
            }

            for (int i = 0; i < addressFormattedLabelX12.Length; i++)
            {
                addressFormattedLabelX12[i] = characterI + addressFormattedLabelX12[i];
            }


        }

        /// <summary>
        /// Hands out the array itself, so writes by a caller show in later calls.
        /// </summary>
        public string[] GetAddressList()
        {
            return addressLabelX12;
        }

        public string[] GetFormattedAddressList()
        {
            return addressFormattedLabelX12;
        }

    }
}
