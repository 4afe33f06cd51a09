/*
 * Moves the FC6A data-storage word order between bit 0x10 of the settings' Endian byte and the
 * cmbDataStorage combo box, keeping GlobalFunctions.IsEndianUpperWord in step in both directions.
 */
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

 namespace WindLDR.DialogManager.FC6ABook
{
    internal class DeviceSettingsTab : UctrlDeviceSettings
    {
        public DeviceSettingsTab()
        {
            HideProgramCapacitySelection();
            InitializeCapacity(UctrlDeviceSettings.Capacity.byte72000, UctrlDeviceSettings.Capacity.byte384000);
        }

        public bool SetData(FAS_FC6A_Book objFAS)
        {
            // A set bit selects combo index 0 with IsEndianUpperWord false; a clear bit selects
            // index 1 with it true.
            if ((objFAS.Endian & 0x10) == 0x10)
            {
                cmbDataStorage.SelectedIndex = 0;
                GlobalFunctions.IsEndianUpperWord = false;
            }
            else
            {
                cmbDataStorage.SelectedIndex = 1;
                GlobalFunctions.IsEndianUpperWord = true;
            }
            return true;
        }
        public bool GetData(FAS_FC6A_Book objFAS)
        {
            // Only bit 0x10 changes, and the other Endian bits are kept. Any index other than 1,
            // including -1 when nothing is selected, sets the bit.
            if (cmbDataStorage.SelectedIndex == 1)
            {
                byte temp = 0x10;
                objFAS.Endian &= (byte)(~temp);
                GlobalFunctions.IsEndianUpperWord = true;
            }
            else
            {
                objFAS.Endian |= 0x10;
                GlobalFunctions.IsEndianUpperWord = false;
            }
            return true;
        }
    }
}
