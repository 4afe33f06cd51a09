#pragma warning disable CS0168
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.MonitorSimulationManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.DialogManager
{
	public partial class PIDAMonitor : System.Windows.Forms.Form, WindLDR.CommonInterfaces.DialogManager.IModelessDialog
	{
		protected virtual void AssignPVMinMaxValueSubCPUBuiltInAnalogInput(string pvdataType, string signalType, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData) { 
			if(((PIDTouchSettings) rungElementConfigurationData).PIDTouchInputSettings.CmbAnalogInput == 1 && strPVDatatype == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data"))
			{
				pvSPsymbol = "V";
				Double decimalValue = 0.01;
				dminValue = Convert.ToDecimal(decimalValue * Convert.ToInt32(minAnalogCartridgeValue));
				dmaxValue = Convert.ToDecimal(decimalValue * Convert.ToInt32(maxAnalogCartridgeValue));
			}
			else
			{
				dminValue = Convert.ToDecimal(minAnalogCartridgeValue);
				dmaxValue = Convert.ToDecimal(maxAnalogCartridgeValue);
			}
		}
		protected virtual void FormatProcessVariableValueSubCPUBuiltInAnalogInput(int rowIndex, string monitorValue, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, ref string valueToBedisplayed) { }
		protected virtual void FormatProcessVariableValueForATBiasSubCPUBuiltInAnalogInput(int rowIndex, string monitorValue, global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData) { }
		protected virtual void UpdateSPValueToPLCSubCPUBuiltInAnalogInput(global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, decimal selectedValue, int rowIndex, string device, int monitorType, ref string valueToBedisplayed) { }
	}
}
