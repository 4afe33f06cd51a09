using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Collections.Generic;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// This interface contains all controls on the Communication(groupbox) tab page in the FAS
    /// </summary>
    public interface IFASCommunicationGroupBoxTab
    {        
        /// <summary>
        /// Port 1 controls: a header, a mode combo box, a configure button and data labels.
        /// </summary>
        LabelItem LblPort1Header { get; }// lableitems for port 1
        ComboBoxEx CmbPort1 { get; }
        ButtonX BtnConfigurePort1 { get; }
        LabelItem LblCommParametersDataPort1 { get; }
        LabelItem LblModeInputDataPort1 { get; }
        LabelItem LblDeviceNoDataPort1 { get; }
        /// <summary>
        /// Port 2 controls follow the same layout as the port 1 controls.
        /// </summary>
        LabelItem LblPort2Header { get; }// lableitems for port 2
        ComboBoxEx CmbPort2 { get; }
        ButtonX BtnConfigurePort2 { get; }
        LabelItem LblCommParametersDataPort2 { get; }
        LabelItem LblModeInputDataPort2 { get; }
        LabelItem LblDeviceNoDataPort2 { get; }
        /// <summary>
        /// Four containers for each port hold the rows above.
        /// </summary>
        ItemContainer Port1Container1 { get; }
        ItemContainer Port1Container2 { get; }
        ItemContainer Port1Container3 { get; }
        ItemContainer Port1Container4 { get; }
        ItemContainer Port2Container1 { get; }
        ItemContainer Port2Container2 { get; }
        ItemContainer Port2Container3 { get; }
        ItemContainer Port2Container4 { get; }
        /// <summary>
        /// Option to enable the data registers.
        /// </summary>
        CheckBoxX ChkEnableDataRegisters { get; }
        
        /// <summary>
        /// Funtion area settings object.
        /// </summary>
        FAS ObjFAS { get; }

        /// <summary>
        /// Integer variable to hold combo box selected index.
        /// </summary>
        int IndexOfCommPort1Combo
        {
            // Holds the selected index of the port 1 combo box for this tab.
            get;

            set;
        }

        /// <summary>
        /// Integer variable to hold combo box selected index.
        /// </summary>
        int IndexOfCommPort2Combo
        {
            // Holds the selected index of the port 2 combo box for this tab.
            get;

            set;
        }

        /// <summary>
        /// Byte array of size 5, index value represents each port.
        /// 1 means communication with all function areas are enabled.
        /// </summary>
        byte[] ArrCommSelectInput { get; }

        /// <summary>
        /// Byte array of size 5, index value represnts each port.
        /// For values inputted by user.
        /// </summary>
        byte[] ArrCommTimeOver { get; }

        /// <summary>
        /// Byte array of size 5, index value represents each port.
        /// 1 means communication with all function areas are enabled. 
        /// </summary>
        byte[] ArrCommFormat { get; }

        /// <summary>
        /// Byte array of size 5, index value represents each port.
        /// </summary>
        byte[] ArrCommMode { get; }

        /// <summary>
        /// Byte array of size 5, index value represents each port.
        /// </summary>
        byte[] ArrCommDevice { get; }
        
        /// <summary>
        /// Byte array of size 5, index value represents each port.
        /// Contains no. of slaves for modbus master.
        /// </summary>
        byte[] ArrSlaves { get; }

        /// <summary>
        /// Modbus data
        /// </summary>
        List<ushort> ModbusInfo { get; set; }
    }
}
