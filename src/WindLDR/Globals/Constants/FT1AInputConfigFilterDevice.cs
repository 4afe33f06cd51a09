/*
 * Holds four filter device labels, 0000 to 0030 in steps of 10, each prefixed once in the
 * constructor with the input character from XMLResourceManager, and serves them by index.
 */
using System;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// The input config filter setting
    /// </summary>
    public class FT1AInputConfigFilterDevice
    {
     
        //xml resource manager;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Public, so writes from outside also show through the indexer.
        /// </summary>
        public String[] filterDevice = new String[] { "0000", "0010", "0020", "0030" };

        public FT1AInputConfigFilterDevice()
        {


            String characterI = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I");

            for (int i = 0; i < filterDevice.Length; i++)
            {
                filterDevice[i] = characterI + filterDevice[i];
            }

        }

        public String this[int i]
        {
            get
            {
                return filterDevice[i];
            }
        }
    }
}
