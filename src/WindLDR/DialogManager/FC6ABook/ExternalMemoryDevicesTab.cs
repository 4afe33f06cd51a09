using System;
using System.Linq;
using System.Windows.Forms;

namespace WindLDR.DialogManager.FC6ABook
{
    /// <summary>
    /// Moves the data log and trace settings between the tab's three combo boxes and one packed
    /// settings byte.
    /// </summary>
    class ExternalMemoryDevicesTab : UctrlExternalMemoryDevices
    {
        #region Data exchange methods
        /// <summary>
        /// To display the data to the Control
        /// </summary>
        /// <param name="objFAS">FC6A Function Area Setting</param>
        /// <returns>true on sucess; else false</returns>
        public Boolean SetData(DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book objFAS)
        {
            // Set the Separating Character and Decimal Symbol
            ((ComboBox)this.cmbDecimalSymbol).SelectedItem = objFAS.GetDecimalSymbolForDataLogAndTrace();
            ((ComboBox)this.cmbSeparatingCharacter).SelectedItem = objFAS.GetSeparatingCharacterForDataLogAndTrace();

            ((ComboBox)this.cmbMaximumFileSize).SelectedIndex = objFAS.GetMaximumFileSizeForDataLogAndTrace();
            return (true);
        }

        /// <summary>
        /// To Get the Data from the Control
        /// </summary>
        /// <param name="objFAS">FC6A Function Area Setting</param>
        /// <returns>true on success; else false</returns>
        public Boolean GetData(DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book objFAS)
        {
            Byte activeByte = 0;

            // Matching uses the localized display text, so the comparison follows the current UI
            // language.
            if (((ComboBox)this.cmbSeparatingCharacter).SelectedItem.ToString() ==
                WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SEPARATING_CHARACTER_SEMICOLON"))
            {
                activeByte = 0;
            }
            else
            {
                // Bit 1 is set for any separator other than the semicolon.
                activeByte = 2; // 0000 0010
            }

            if (((ComboBox)this.cmbDecimalSymbol).SelectedItem.ToString() ==
                WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_COMMA"))
            {
                activeByte |= 0; // 0000 0000
            }
            else
            {
                // Bit 0 is set for any decimal symbol other than the comma; bit 7 is never set.
                activeByte |= 1; // 0000 0001
            }

            // Bits 2-6 hold the file size index, so only indexes 0-31 survive the mask; index 3
            // gives 3 << 2 = 12 (0000 1100).
            activeByte |= (byte)((((ComboBox)this.cmbMaximumFileSize).SelectedIndex << 2) & 124); // 01111100

            objFAS.DataLogAndTraceSettings = activeByte;

            return (true);
        }

        #endregion // Data exchange methods
    }
}
