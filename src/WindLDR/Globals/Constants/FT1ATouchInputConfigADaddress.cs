/*
 * Builds plain and padded label lists for the two Touch AD inputs, 6 and 7, each prefixed with the
 * input character from XMLResourceManager.
 */
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Constants
{
    public class FT1ATouchInputConfigADaddress
    {

        //xml resource manager;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        string[] addressLabelTouch = new string[] { "6", "7" };

        string[] addressFormattedLabelTouch = new string[] { "0006", "0007" };

        /// <summary>
        /// Runs once per instance on fresh arrays, so no label gets the prefix twice; with "I" the
        /// lists read I6, I7 and I0006, I0007, the same as the X12 class.
        /// </summary>
        public FT1ATouchInputConfigADaddress()
        {
            string characterI = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I");

            for (int i = 0; i < addressLabelTouch.Length; i++)
            {
                addressLabelTouch[i] = characterI + addressLabelTouch[i];
            }

            for (int i = 0; i < addressFormattedLabelTouch.Length; i++)
            {
                addressFormattedLabelTouch[i] = characterI + addressFormattedLabelTouch[i];
            }
        }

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
