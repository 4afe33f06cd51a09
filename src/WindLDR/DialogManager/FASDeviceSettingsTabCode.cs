/*
 * Sets up the device settings tab for the current PLC model and reacts to its controls.
 * SetDeviceSettingsTab fills the word order and program capacity combos from localized strings. It
 * then shows or hides the extra data register and capacity groups according to
 * GlobalFunctions.PLCType. The word order handler rewrites one label from the selected index, and
 * the checkbox handler copies its state into a global flag. Every member works through the
 * IFASDeviceSettingsTab given to the constructor.
 */
using System;
using System.Windows.Forms;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Device settings tab: the word order label, program capacity choices per model, and
    /// visibility of the extra data register option.
    /// </summary>
    public class FASDeviceSettingsTabCode
    {

        #region Private Var
        /// <summary>
        /// Set only by the constructor; every control read or written in this class is reached
        /// through it.
        /// </summary>
        private IFASDeviceSettingsTab fasDialog;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        #endregion

        #region Initialization
        public FASDeviceSettingsTabCode(IFASDeviceSettingsTab objDialog)
        {
            fasDialog = objDialog;
        }


        #endregion


        #region Event Handling
        /// <summary>
        /// Index 0 stores from the lower word first, and any other index stores from the upper word
        /// first.
        /// </summary>
        public void cmbDataStorage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fasDialog.CmbDataStorage.SelectedIndex == 0)
            {
                fasDialog.LblUpperWord.Text = xmlResourceManager.GetMLString("IDS_LOWER_WORD_IS_STORED_IN_FIRST_OPERAND");
            }
            else
            {
                fasDialog.LblUpperWord.Text = xmlResourceManager.GetMLString("IDS_UPPER_WORD_IS_STORED_IN_FIRST_OPERAND");
            }
        }
        #endregion

        #region Public Functions
        #region Functions

        /// <summary>
        /// The communication tab's Modbus master configuration reads a checkbox of the same name to
        /// set bit 7 of function area byte 87 while its dialog runs, so both tabs react to this
        /// option.
        /// </summary>
        public void chkEnableDataRegisters_CheckedChanged(object sender, EventArgs e)
        {
            // Writes a global flag immediately on each toggle, not when the dialog is confirmed.
            GlobalFunctions.IsEnableExtraDataRegister = fasDialog.ChkEnableDataRegisters.Checked;

        }

        /// <summary>
        /// Each branch below reads GlobalFunctions.PLCType, so the model must be chosen before this
        /// runs.
        /// </summary>
        public void SetDeviceSettingsTab()
        {
            string[] arrayCmbDataSettings = {
                                                xmlResourceManager.GetMLString("IDS_FROM_LOWER_WORD"),
                                                xmlResourceManager.GetMLString("IDS_FROM_UPPER_WORD")
                                            };
            // The list order matters: index 0 is lower word first, which is the index the word
            // order handler tests for.
            Utility.AddItemsToComboBox(this.fasDialog.CmbDataStorage, arrayCmbDataSettings);

            string[] arrayCmbPrgramCapacityBrick = {
                                                        xmlResourceManager.GetMLString("PROGRAM_CAPACITY_62400BYTES"),
                                                        xmlResourceManager.GetMLString("PROGRAM_CAPACITY_127800BYTES")
                                                  };
            string[] arrayCmbPrgramCapacityBrick_FC6ASTANDARD = {
                                                        xmlResourceManager.GetMLString("DEVICE_SETTING_COMBOITEM_72000_BYTES_01"),
                                                        xmlResourceManager.GetMLString("DEVICE_SETTING_COMBOITEM_384000_BYTES_02")
                                                  };

            string[] arrayCmbPrgramCapacityBrick_FC6ABRICKCAN = {
                                                        xmlResourceManager.GetMLString("DEVICE_SETTING_COMBOITEM_72000_BYTES_01"),
                                                        xmlResourceManager.GetMLString("DEVICE_SETTING_COMBOITEM_640000_BYTES_03")
                                                  };





            // Capacity lists differ by model: FC6A standard and CAN bricks each have their own
            // pair, and every other model uses the default pair.
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType))
            {
                // Each capacity list has exactly two entries, so the capacity combo holds indexes
                // 0 and 1 whatever the model. It is filled on every model, even where the group is
                // hidden further down.
                Utility.AddItemsToComboBox(this.fasDialog.CmbProgramCapacity, arrayCmbPrgramCapacityBrick_FC6ASTANDARD);
            }
            else if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
            {
                Utility.AddItemsToComboBox(this.fasDialog.CmbProgramCapacity, arrayCmbPrgramCapacityBrick_FC6ABRICKCAN);
            }
            else
            {
                Utility.AddItemsToComboBox(this.fasDialog.CmbProgramCapacity, arrayCmbPrgramCapacityBrick);
            }
            // Only FC5AC10C16 and FC5AC24 offer extra data registers, and they have no capacity
            // selection.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5AC10C16 ||
                GlobalFunctions.PLCType == EnumPLCTypes.FC5AC24)
            {
                ShowExtraDataRegisterControls(true);
                ShowProgramCapacitySelectionControls(false);
            }
            else if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A ||
                GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
            {
                // FT1A and FC6A bricks never show the extra data register option. They show the
                // capacity choice unless the brick is a cut-down type.
                ShowExtraDataRegisterControls(false);
                // Cut-down FC6A bricks hide the capacity choice even though the combo was filled
                // above.
                if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType))
                {
                    ShowProgramCapacitySelectionControls(false);
                }
                else
                {
                    ShowProgramCapacitySelectionControls(true);
                }
            }
            else
            {
                // Any model not matched above hides both groups.
                ShowExtraDataRegisterControls(false);
                ShowProgramCapacitySelectionControls(false);
            }

        }

        /// <summary>
        /// The header label and the checkbox container are toggled together, so the option and its
        /// heading stay in step.
        /// </summary>
        private void ShowExtraDataRegisterControls(bool visible)
        {
            this.fasDialog.LblExtraDataRegistersHeader.Visible = visible;
            this.fasDialog.ICChkEnableDataRegisters.Visible = visible;
        }
        /// <summary>
        /// Hides or shows the group label and the container together. The combo keeps its items
        /// while hidden.
        /// </summary>
        private void ShowProgramCapacitySelectionControls(bool visible)
        {
            this.fasDialog.LblProgramCapacityGroup.Visible = visible;
            this.fasDialog.ItemContainerProgramCapacity.Visible = visible;
        }

        #endregion
        #endregion
    }
}
