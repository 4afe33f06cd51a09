using System.Windows.Forms;

namespace WindLDR.DialogManager.FC6BBook
{
    /// <summary>
    /// Data storage page. It keeps only the word order, and program capacity selection is hidden.
    /// </summary>
    class DeviceSettingsTab : UctrlDeviceSettings
    {
        #region Constructor(s)
        public DeviceSettingsTab()
        {
            HideProgramCapacitySelection();
        }
        #endregion Constructor(s)

        #region Methods
        /// <summary>
        /// Sets the Received FAS into the UI
        /// </summary>
        /// <param name="objFAS"> Function Area Setting object</param>
        public bool SetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
        {
            bool isLowerFirst = true; // byte order
            // Bit 0x10 of Endian means lower word first. Combo index 0 is lower word first and
            // index 1 is upper word first.
            if ((objFAS.Endian & 0x10) == 0x10) // Lower Word First
            {
                isLowerFirst = true;
                cmbDataStorage.SelectedIndex = 0;
            }
            else // Upper Word First
            {
                isLowerFirst = false;
                cmbDataStorage.SelectedIndex = 1;
            }

            // reset the value of the global variable
            Globals.Functions.GlobalFunctions.IsEndianUpperWord = !isLowerFirst;

            return true;
        }

        /// <summary>
        /// Saves the UI values into the given FAS
        /// </summary>
        /// <param name="objFAS"> Function Area Setting object</param>
        public bool GetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A objFAS)
        {
            // endian
            if (cmbDataStorage.SelectedIndex == 1) // Upper Word First
            {
                // Saving writes the whole byte, so any other bits in Endian are cleared.
                objFAS.Endian = 0x00;

                // reset global flag
                Globals.Functions.GlobalFunctions.IsEndianUpperWord = true;
            }
            else // Lower Word First
            {
                objFAS.Endian = 0x10;

                // reset global flag
                Globals.Functions.GlobalFunctions.IsEndianUpperWord = false;
            }

            return true;
        }
        #endregion Methods
    }
}
