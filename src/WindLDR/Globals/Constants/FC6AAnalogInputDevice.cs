/*
 * Builds the labels AI0 and AI1 in the constructor and serves them by index.
 */
using System;
using WindLDR.Globals.ResourceManagement;
namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Analog input definition for analog input dialog box
    /// </summary>
    public class FC6AAnalogInputDevice
    {
        //xml resource manager;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        private String[] filterDevice = new String[] { "0", "1"};

        /// <summary>
        /// Each instance prefixes its own fresh array once; the prefix is the literal "AI", not a
        /// resource string.
        /// </summary>
        public FC6AAnalogInputDevice()
        {
            String characterAI = "AI";

            for (int i = 0; i < filterDevice.Length; i++)
            {
                filterDevice[i] = characterAI + filterDevice[i];
            }
        }

        /// <summary>
        /// Only 0 and 1 are valid; other indexes throw IndexOutOfRangeException.
        /// </summary>
        public String this[int i]
        {
            get
            {
                return filterDevice[i];
            }
        }
    }
}
