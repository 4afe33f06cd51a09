/*
 * Builds the process-variable (PV) and manipulated-variable (MV) summary labels of the FT1A Touch
 * PID dialog, and derives the MV range. The range comes from the selected analog output: the first
 * two choices use a fixed 0 to 1000, and the others read settings through functionAreaSettings
 * cast to FAS_FT1A. SetInputSettingProcessVariable picks the PV label text from the input mode and
 * the selected analog input; cartridge inputs go to AssignMinMaxAnalogCartridgeValueForInput with
 * base offset 288. The output method writes its range into the minAnalogCartridgeValue and
 * maxAnalogCartridgeValue fields and then copies it into pidOutputConfiguration.
 */
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    public partial class PIDInstructionFT1ATouchDialog : Form
    {
        /// <summary>
        /// Shared source of the localized strings used as captions and as the range separator in
        /// both labels.
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        #region Private Member Variables
        /// <summary>
        /// Receives MinValueMV and MaxValueMV at the end of
        /// AssignMinMaxAnalogCartridgeValueForOutput, so it must be assigned before that method
        /// runs.
        /// </summary>
        PIDTouchOutputSetting pidOutputConfiguration;
        /// <summary>
        /// Together with rdbInputTextDirectly, chooses between the zero-range PV label and the
        /// configured PV label.
        /// </summary>
        private bool isAnalogInputConfigured = false;
        /// <summary>
        /// Stays null until assigned. Every cartridge branch casts it with "as FAS_FT1A", so any
        /// other type yields null there and the member calls throw.
        /// </summary>
        private IFunctionAreaSettings functionAreaSettings = null;
        #endregion // Private Member Variables
        #region Designer Handlers
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbInputTextDirectly;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbAnalogInput;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDataRegisterInput;
        private System.Windows.Forms.NumericUpDown diMinimum;
        private System.Windows.Forms.NumericUpDown diMaximum;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbAnalogOutput;
        private DevComponents.DotNetBar.LabelX lblMVSettings;
        private DevComponents.DotNetBar.LabelX lblPVSettings;
        #endregion // Designer Handlers

        #region FT1A Dependency

        /// <summary>
        /// Index 0 or 1 sets a fixed range of 0 to 1000 and leaves the label as it is. Indices 2 to
        /// 5 read the signal type, data type, minimum and maximum at fixed offsets from the base
        /// index b: 2 uses b+2, b+4, b+6; 3 uses b+3, b+10, b+12; 4 uses b+18, b+20, b+22; 5 uses
        /// b+19, b+26, b+28. Any other index, including -1, keeps the previous field values, and
        /// those are still copied out.
        /// </summary>
        private void AssignMinMaxAnalogCartridgeValueForOutput(ref EnumAnalogCartridgeDataType dataType, string strcmbAnalogOutputData, int analogCartridgeByteIndex, ref string signalType)
        {
            switch (cmbAnalogOutput.SelectedIndex)
            {
                case 0:
                    {
                        this.minAnalogCartridgeValue = 0;
                        this.maxAnalogCartridgeValue = 1000;
                        break;
                    }
                case 1:
                    {
                        this.minAnalogCartridgeValue = 0;
                        this.maxAnalogCartridgeValue = 1000;
                        break;
                    }
                case 2:
                    {
                        // signalType and dataType are ref parameters, so the caller sees the
                        // cartridge values read here.
                        signalType = (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 2);
                        dataType = (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum((analogCartridgeByteIndex + 2));
                        // The label reads caption, address, signal type, then the first element of
                        // the data type's string form, then "(min", the range text, "max)". The
                        // minimum is always read as FLOAT with an empty signal type; only the
                        // maximum uses the cartridge's own data and signal type.
                        this.lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + strcmbAnalogOutputData + " " + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 2) + " " + (functionAreaSettings as FAS_FT1A).GetStringFormAnalogCartridgeDataType((functionAreaSettings as FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum((analogCartridgeByteIndex + 2)))[0] + " " + "(" + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 4, EnumAnalogCartridgeDataType.FLOAT, string.Empty) + xmlResourceManager.GetMLString("PID_RANGE_1") + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 6, dataType, signalType) + ")";
                        // Convert.ToInt32 on a string throws FormatException unless the text is a
                        // whole number, so a minimum shown as "1.5" would fail here.
                        this.minAnalogCartridgeValue = System.Convert.ToInt32((functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 4, EnumAnalogCartridgeDataType.FLOAT, string.Empty));
                        this.maxAnalogCartridgeValue = System.Convert.ToInt32((functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 6, dataType, signalType));
                        break;
                    }
                case 3:
                    {
                        signalType = (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 3);
                        dataType = (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum((analogCartridgeByteIndex + 3));
                        this.lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + strcmbAnalogOutputData + " " + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 3) + " " + (functionAreaSettings as FAS_FT1A).GetStringFormAnalogCartridgeDataType((functionAreaSettings as FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum((analogCartridgeByteIndex + 3)))[0] + " " + "(" + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 10, EnumAnalogCartridgeDataType.FLOAT, string.Empty) + xmlResourceManager.GetMLString("PID_RANGE_1") + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 12, dataType, signalType) + ")";
                        this.minAnalogCartridgeValue = System.Convert.ToInt32((functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 10, EnumAnalogCartridgeDataType.FLOAT, string.Empty));
                        this.maxAnalogCartridgeValue = System.Convert.ToInt32((functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 12, dataType, signalType));
                        break;
                    }
                case 4:
                    {
                        signalType = (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 18);
                        dataType = (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum((analogCartridgeByteIndex + 18));
                        this.lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + strcmbAnalogOutputData + " " + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 18) + " " + (functionAreaSettings as FAS_FT1A).GetStringFormAnalogCartridgeDataType((functionAreaSettings as FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum((analogCartridgeByteIndex + 18)))[0] + " " + "(" + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 20, EnumAnalogCartridgeDataType.FLOAT, string.Empty) + xmlResourceManager.GetMLString("PID_RANGE_1") + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 22, dataType, signalType) + ")";
                        this.minAnalogCartridgeValue = System.Convert.ToInt32((functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 20, EnumAnalogCartridgeDataType.FLOAT, string.Empty));
                        this.maxAnalogCartridgeValue = System.Convert.ToInt32((functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 22, dataType, signalType));
                        break;
                    }
                case 5:
                    {
                        signalType = (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 19);
                        dataType = (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum((analogCartridgeByteIndex + 19));
                        this.lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + strcmbAnalogOutputData + " " + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 19) + " " + (functionAreaSettings as FAS_FT1A).GetStringFormAnalogCartridgeDataType((functionAreaSettings as FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum((analogCartridgeByteIndex + 19)))[0] + " " + "(" + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 26, EnumAnalogCartridgeDataType.FLOAT, string.Empty) + xmlResourceManager.GetMLString("PID_RANGE_1") + (functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 28, dataType, signalType) + ")";
                        this.minAnalogCartridgeValue = System.Convert.ToInt32((functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 26, EnumAnalogCartridgeDataType.FLOAT, string.Empty));
                        this.maxAnalogCartridgeValue = System.Convert.ToInt32((functionAreaSettings as FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(analogCartridgeByteIndex + 28, dataType, signalType));
                        break;
                    }
            }
            // Runs for every index, so indices 0 and 1 also store 0 and 1000 into the output
            // configuration.
            this.pidOutputConfiguration.MinValueMV = this.minAnalogCartridgeValue;
            this.pidOutputConfiguration.MaxValueMV = this.maxAnalogCartridgeValue;
        }

        #endregion FT1A Dependency

        #region Private Methods
        /// <summary>
        /// Keeps the first two characters as a prefix and re-prints the rest as an integer, which
        /// drops leading zeros: "AB007" becomes "AB7". Returns an empty string when the text is
        /// shorter than two characters or the rest does not parse, so "AB" alone gives an empty
        /// string.
        /// </summary>
        private string GetAnalogInputOutputAddressForDisplay(string baseAddress)
        {
            if (baseAddress.Length < 2)
            {
                return string.Empty;
            }

            string prefix = baseAddress.Substring(0, 2);
            int i;

            if (!int.TryParse((baseAddress.Substring(2)), out i))
            {
                return string.Empty;
            }

            return prefix + i.ToString();
        }
        /// <summary>
        /// Updates only lblPVSettings. If neither chkDataRegisterInput nor rdbInputTextDirectly is
        /// checked, the label is left unchanged.
        /// </summary>
        private void SetInputSettingProcessVariable(string newTagName)
        {
            // Starts as FLOAT and is handed by ref to the cartridge method, which may replace it.
            EnumAnalogCartridgeDataType dataType = EnumAnalogCartridgeDataType.FLOAT;
            string strcmbAnalogInputData = string.Empty;
            // SelectedIndex -1 means no item is selected, so the displayed address stays empty.
            if (this.cmbAnalogInput.SelectedIndex != -1)
            {
                strcmbAnalogInputData = GetAnalogInputOutputAddressForDisplay(this.cmbAnalogInput.SelectedItem.ToString());
            }
            // Nothing assigns this in the unconfigured direct-input branch, so the signal part of
            // that label is blank.
            string signalType = string.Empty;

            // The data-register mode is tested first and wins over the direct-input radio button.
            if (chkDataRegisterInput.Checked)
            {
                string dataTypeString = string.Empty;
                // Index 0 is shown as "(I)"; every other index, including -1, is shown as "(W)".
                if (this.cmbDataType.SelectedIndex == 0)
                {
                    dataTypeString = "(I)";
                }
                else
                {
                    dataTypeString = "(W)";
                }
                // The range comes from the Minimum and Maximum bounds of the two numeric controls,
                // not from their current Value. The tag name follows the caption with no space
                // between them.
                this.lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + newTagName + " " + dataTypeString + " " + "(" + this.diMinimum.Minimum.ToString() + xmlResourceManager.GetMLString("PID_RANGE_1") + this.diMaximum.Maximum.ToString() + ")";
            }
            else if (this.rdbInputTextDirectly.Checked && isAnalogInputConfigured == false)
            {
                // With no analog input configured, the label shows a range of 0 to 0.
                this.lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + strcmbAnalogInputData + " " + signalType + " " + "(0 " + xmlResourceManager.GetMLString("PID_RANGE_1") + " 0)";
            }
            else if (this.rdbInputTextDirectly.Checked && isAnalogInputConfigured == true)
            {
                // Inputs 0 and 1 get their signal type from GetAnalogSignalTypeAsString and the
                // fixed 0 to 1000 range, the same range output indices 0 and 1 use.
                if ((this.cmbAnalogInput.SelectedIndex == 0) || (this.cmbAnalogInput.SelectedIndex == 1))
                {
                    signalType = (functionAreaSettings as FAS_FT1A).GetAnalogSignalTypeAsString(this.cmbAnalogInput.SelectedIndex);
                    this.lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0")
                        + " " + strcmbAnalogInputData
                        + " " + signalType
                        + " " + "(0 " + xmlResourceManager.GetMLString("PID_RANGE_1") + " 1000)";
                }
                else
                {
                    // This branch is reached only when the flag is already true, so the assignment
                    // leaves it unchanged.
                    this.isAnalogInputConfigured = true;
                    // Base offset of the input cartridge settings. The cartridge method adds its
                    // own per-channel offsets to it.
                    int analogCartridgeByteIndex = 288;
                    // Holds only the caption and the address at this point, with no space between
                    // them.
                    this.lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + strcmbAnalogInputData;
                    AssignMinMaxAnalogCartridgeValueForInput(ref dataType, strcmbAnalogInputData, analogCartridgeByteIndex, ref signalType);
                }
            }
        }

        #endregion // Private Methods
    }
}
