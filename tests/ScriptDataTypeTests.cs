/*
 * Checks the two ways a data type is read back. One is the script data-type combo box, which the
 * configuration singleton fills and selects. The other is the helper that maps either that combo
 * box or an element's type symbol to the data-type enum.
 */
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.ScriptManager.ConfigurationManager;
using WindLDR.ScriptManager.Enums;
using Xunit;

namespace Tests
{
    public class ScriptDataTypeTests
    {
        [Fact]
        public void ScriptDataTypeListSelectsAndReadsBackTheChosenType()
        {
            ComboBox combo = new ComboBox();
            // The combo must be filled before SelectDataType; it is expected to hold five items,
            // with long at index 3.
            ConfigManager.Instance.FillDataTypeCombo(combo, ScriptLauncher.WLR);
            ConfigManager.Instance.SelectDataType(combo, eDataType.E_DT_LONG, ScriptLauncher.WLR);

            Assert.Equal(5, combo.Items.Count);
            Assert.Equal(3, combo.SelectedIndex);
            // The selected item's text maps back to long through both the configuration manager
            // and the helper.
            Assert.Equal(eDataType.E_DT_LONG, ConfigManager.Instance.GetDataType(combo.SelectedItem.ToString(), ScriptLauncher.WLR));
            Assert.Equal(EnumDataTypes.Long, DataTypeHelperFunctions.GetDataType(combo));
        }

        [Fact]
        public void InstructionDataTypeSymbolIsReadAsItsType()
        {
            // The property sheets read the element's own symbol, such as "(F)", back into its type.
            Assert.Equal(EnumDataTypes.Float, DataTypeHelperFunctions.GetDataType("(F)"));
            // Text carrying no data-type symbol yields NoDataType instead of throwing.
            Assert.Equal(EnumDataTypes.NoDataType, DataTypeHelperFunctions.GetDataType("Timer"));
        }
    }
}
