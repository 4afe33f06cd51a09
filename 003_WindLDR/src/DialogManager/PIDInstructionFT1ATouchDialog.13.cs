using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using CommonInterfaces;
using DevComponents.DotNetBar.Controls;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using PLCTypeDependentFunctionalities = WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DialogManager
{
    public partial class PIDInstructionFT1ATouchDialog : Form
    {
        #region Private/Protected Methods

        private void UpdatePVLabelForFC6A()
        {
            if (chkDataRegisterInput.Checked)
            {
                string dataTypeString;
                // The first data type shows as (I); every other index shows as (W).
                if (cmbDataType.SelectedIndex == 0)
                {
                    dataTypeString = "(I)";
                }
                else
                {
                    dataTypeString = "(W)";
                }

                this.lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0")+
                    txtSource1AllocationNo.Text + " " +
                    dataTypeString + " (" + diMinimum.Value.ToString() + xmlResourceManager.GetMLString("PID_RANGE_1") + diMaximum.Value.ToString() + ")";
            }
            else
            {
                string analogIpAddress = GetSelectedItemForCmbAnalogInput();
                // Signal type, data type and range are shown only when an address is selected and
                // the analog input is configured; otherwise only the address is shown, and it may
                // be empty.
                if (!string.IsNullOrEmpty(analogIpAddress) && isAnalogInputConfigured)
                {
                    string fc6aMinimum = fc6aAiMin.ToString();
                    string fc6aMaximum = fc6aAiMax.ToString();

                    if (fc6aAiDataType == EnumAnalogCartridgeDataType.RealInDecimals ||
                        fc6aAiDataType == EnumAnalogCartridgeDataType.DoubleWordInDoubleDigits)
                    {
                        // Real and double-word data types get a decimal separator and a zero
                        // added, so a range of 4 to 20 reads as 4.0 to 20.0 with the user's
                        // current culture (4,0 where comma is the separator).
                        fc6aMinimum = fc6aMinimum + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
                        fc6aMaximum = fc6aMaximum + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
                    }

                    // Update the Process variable settings in PID Control Loop Tab
                    if (functionAreaSettings == null)
                    {
                        IPlc plc = Program.GetPlc();
                        functionAreaSettings = plc.GetFunctionAreaSettings();
                    }

                    // The double cast through object skips the compile-time conversion check, so
                    // this only fails at run time, with an InvalidCastException, when the cached
                    // settings object is not an FAS_FC6A.
                    WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS fas = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A)(object)functionAreaSettings;
                    this.lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " +
                        analogIpAddress + " " +
                        fc6aAiSignalType + " " +
                        fas.GetStringFormAnalogCartridgeDataType(fc6aAiDataType)[0].ToString() + " (" +
                        fc6aMinimum + xmlResourceManager.GetMLString("PID_RANGE_1") +
                        fc6aMaximum+ ")";
                }
                else
                {
                    this.lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " + analogIpAddress;
                }
            }
        }

        private void UpdateMVLabelForFC6A()
        {
            if (chkDataRegisterOutput.Checked)
            {
                string dataTypeString;
                // The first data type shows as (I); every other index shows as (W).
                if (cmbDataTypeForOutputTab.SelectedIndex == 0)
                {
                    dataTypeString = "(I)";
                }
                else
                {
                    dataTypeString = "(W)";
                }

                this.lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + txtDeviceAddressOutput.Text + " " +
                    dataTypeString + " (" + ipMinValueOutput.Value + xmlResourceManager.GetMLString("PID_RANGE_1") + ipMaxValueOutput.Value +") ";
            }
            else
            {
                string analogOpAddress = GetSelectedItemForCmbAnalogOutput();
                // Full details are shown only for a selected, configured analog output; otherwise
                // only the address is shown.
                if (!string.IsNullOrEmpty(analogOpAddress) && isAnalogOutputConfigured)
                {
                    // Update the Manipulated variable settings in PID Control Loop Tab
                    if (functionAreaSettings == null)
                    {
                        IPlc plc = Program.GetPlc();
                        functionAreaSettings = plc.GetFunctionAreaSettings();
                    }

                    WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS fas = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A)(object)functionAreaSettings;
                    this.lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + analogOpAddress + " " +
                        fc6aAqSignalType + " " +
                        fas.GetStringFormAnalogCartridgeDataType(fc6aAqDataType)[0].ToString() + " (" +
                        fc6aAqMin.ToString() + xmlResourceManager.GetMLString("PID_RANGE_1") + fc6aAqMax.ToString() +")";
                }
                else
                {
                    this.lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + analogOpAddress;
                }
            }
        }

        protected string GetSelectedItemForCmbAnalogInput()
        {
            string item = string.Empty;
            // Returns an empty string rather than null when nothing is selected, so callers can
            // test it with IsNullOrEmpty.
            if (cmbAnalogInput.SelectedIndex != -1)
            {
                item = cmbAnalogInput.SelectedItem.ToString();
            }
            return item;
        }

        protected int GetSelectedAddressForCmbAnalogInput()
        {
            try
            {
                int address = -1;
                string addressStr = GetSelectedItemForCmbAnalogInput();
                if (!string.IsNullOrEmpty(addressStr))
                {
                    // The first two characters of the item text are skipped and the rest is parsed
                    // as the address number; an item whose remainder is "12" yields 12. A short or
                    // non-numeric item throws, and the catch turns that into -1, the same value as
                    // no selection.
                    address = int.Parse(addressStr.Substring(2));
                }

                return address;
            }
            catch
            {
                return -1;
            }
        }

        private void SetComboboxWithAddresss(int address, ComboBoxEx combobox)
        {
            for (int i = 0; i < combobox.Items.Count; ++i)
            {
                int addressValus;
                // Items whose text after the first two characters is not a number are passed over.
                // The first matching item wins, and no match clears the selection.
                if (int.TryParse(combobox.Items[i].ToString().Substring(2), out addressValus))
                {
                    if (address == addressValus)
                    {
                        combobox.SelectedIndex = i;
                        return;
                    }
                }
            }
            combobox.SelectedIndex = -1;
        }

        protected bool SetAnalogInputCombobox(int address)
        {
            PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogInputForPIDs moduleType;
            // Local-slave input modules are used only when both the node and the module type are
            // at their first entry; any other combination counts as an expansion slave.
            if (cmbNodeNumberInput.SelectedIndex == 0 && cmbModuleType.SelectedIndex == 0)
            {
                moduleType = PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule;
            }
            else
            {
                moduleType = PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule;
            }

            // An address outside the module's range clears the selection and returns false. An
            // address inside the range still returns true even when no list item matches, in which
            // case the helper below leaves nothing selected.
            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(moduleType).Contains(address))
            {
                cmbAnalogInput.SelectedIndex = -1;
                return false;
            }
            else
            {
                SetComboboxWithAddresss(address, cmbAnalogInput);
                return true;
            }
        }

        protected string GetSelectedItemForCmbAnalogOutput()
        {
            string item = string.Empty;
            if (cmbAnalogOutput.SelectedIndex != -1)
            {
                item = cmbAnalogOutput.SelectedItem.ToString();
            }
            return item;
        }

        protected int GetSelectedAddressForCmbAnalogOutput()
        {
            try
            {
                int address = -1;
                string addressStr = GetSelectedItemForCmbAnalogOutput();
                if (!string.IsNullOrEmpty(addressStr))
                {
                    address = int.Parse(addressStr.Substring(2));
                }

                return address;
            }
            catch
            {
                return -1;
            }
        }

        protected bool SetAnalogOutputCombobox(int address)
        {
            PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs moduleType;
            // Same rule as for input: local slave only when both the node and the module type are
            // at their first entry.
            if (cmbNodeNumberOutput.SelectedIndex == 0 && cmbModuleTypeOutput.SelectedIndex == 0)
            {
                moduleType = PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule;
            }
            else
            {
                moduleType = PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule;
            }

            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(moduleType).Contains(address))
            {
                cmbAnalogOutput.SelectedIndex = -1;
                return false;
            }
            else
            {
                SetComboboxWithAddresss(address, cmbAnalogOutput);
                return true;
            }
        }

        #endregion Private/Protected Methods

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Component Designer generated code
    }
}
